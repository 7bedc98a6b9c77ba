/*
 * Instance-setting query that selects by a single web instance Guid or by a list of them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.ConnectToMFP
{
  [DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttomfp")]
  [Serializable()]
  public class MFPInstanceSettingQuery : SettingsQuery
  {
    #region CTOR
    /// <summary>
    /// Sets only WebInstance; WebInstances stays null.
    /// </summary>
    public MFPInstanceSettingQuery(Guid webInstanceGuid)
    {
      WebInstance = webInstanceGuid;
    }

    /// <summary>
    /// Sets only WebInstances; WebInstance stays Guid.Empty.
    /// </summary>
    public MFPInstanceSettingQuery(List<Guid> webInstanceGuids)
    {
      WebInstances = webInstanceGuids;
    }
    #endregion /CTOR

    #region PROPERTIES
    [DataMember]
    public Guid WebInstance { get; set; }

    [DataMember]
    public List<Guid> WebInstances { get; set; }

    public override bool ContainsCondition
    {
      // WebInstance is not nullable, so Guid.Empty is treated as unset; a query built from a
      // non-null list counts through WebInstances instead.
      get { return base.ContainsCondition || WebInstance != System.Guid.Empty || WebInstances != null; }
    }
    #endregion /PROPERTIES
  }
}
