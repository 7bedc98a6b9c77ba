/*
 * Workflow query contract that adds organization, web instance, device, authentication and type
 * filters on top of the right and base settings filters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.Relations;
using RalviVik.WAFServices.DataContracts.ConnectToMFP;

namespace RalviVik.WAFServices.DataContracts.ConnectToMFP
{
  [DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttomfp")]
  [Serializable()]
  public class MFPWorkflowQuery : SettingsRightQuery
  {
    #region MEMBERS
    #region PROPERTIES
    [DataMember]
    public Guid? Organization { get; set; }

    [DataMember]
    public Guid? WebInstance { get; set; }

    [DataMember]
    public List<Guid> WebInstances { get; set; }

    /// <summary>
    /// This property has no DataMember, so it is not part of the data contract and is not
    /// serialized.
    /// </summary>
    public Type Type { get; set; }

    [DataMember]
    public MFPDeviceQuery Device { get; set; }

    [DataMember]
    public MFPAuthenticationType? Authentication { get; set; }
    #endregion /PROPERTIES

    public override bool ContainsCondition
    {
      // A nested Device query counts only if it has a condition of its own, so an empty
      // MFPDeviceQuery adds nothing, while WebInstances counts even when empty.
      get { return base.ContainsCondition || Organization.HasValue || WebInstance.HasValue || Type != null || (Device != null && Device.ContainsCondition) || Authentication.HasValue || WebInstances != null; }
    }

    #endregion /MEMBERS
  }
}
