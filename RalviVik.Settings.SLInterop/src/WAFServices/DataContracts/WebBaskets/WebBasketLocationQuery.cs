/*
 * Web basket location query that adds no filters beyond those of its base query.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.WebBaskets
{
  [DataContract(Namespace = "http://dev.ralvivik.com/settings/web")]
  [Serializable()]
  public class WebBasketLocationQuery : SettingsQuery
  {
    public WebBasketLocationQuery()
    {
    }
  }
}
