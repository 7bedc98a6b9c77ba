/*
 * Extends SettingsRightQuery with an optional basket location GUID filter.
 */
using System;
using System.Runtime.Serialization;
namespace RalviVik.WAFServices.DataContracts.WebBaskets
{
  [DataContract(Namespace = "http://dev.ralvivik.com/settings/web")]
  [Serializable()]
  public class WebBasketQuery : SettingsRightQuery
  {
    public WebBasketQuery()
    {
    }

    [DataMember]
    public Guid? BasketLocation { get; set; }

    public override bool ContainsCondition
    {
      get
      {
        // A set BasketLocation counts as a condition even when the base reports none.
        return base.ContainsCondition || BasketLocation.HasValue;
      }
    }
  }
}
