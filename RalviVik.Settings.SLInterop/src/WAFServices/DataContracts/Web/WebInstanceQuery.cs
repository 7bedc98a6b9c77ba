/*
 * Adds an optional web instance type filter to a settings query.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Web
{
  [DataContract(Namespace = "http://dev.ralvivik.com/settings/web")]
  [Serializable()]
  public class WebInstanceQuery : SettingsQuery
  {
    public WebInstanceQuery()
    {
    }

    [DataMember]
    public WebInstanceType? Type { get; set; }

    public override bool ContainsCondition
    {
      get
      {
        // True if the base reports a condition or Type is set.
        return base.ContainsCondition || Type.HasValue;
      }
    }
  }
}
