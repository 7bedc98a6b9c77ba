/*
 * Device query contract that adds organization, web instance and MFPID filters to the base
 * SettingsQuery filters, and reports through ContainsCondition whether any filter is set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.ConnectToMFP;

namespace RalviVik.WAFServices.DataContracts.ConnectToMFP
{
  [DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttomfp")]
  [Serializable()]
  public class MFPDeviceQuery : SettingsQuery
  {
    #region MEMBERS
    #region PROPERTIES
    [DataMember]
    public Guid? Organization { get; set; }

    [DataMember]
    public Guid? WebInstance { get; set; }

    [DataMember]
    public List<Guid> WebInstances { get; set; }

    [DataMember]
    public string MFPID { get; set; }

    public override bool ContainsCondition
    {
      // A non-null WebInstances list counts as a condition even when empty, but an empty MFPID
      // does not, because the string is tested with IsNullOrEmpty.
      get { return base.ContainsCondition || Organization.HasValue || WebInstance.HasValue || !string.IsNullOrEmpty(MFPID) || WebInstances != null; }
    }

    #endregion /PROPERTIES


    #endregion /MEMBERS
  }
}
