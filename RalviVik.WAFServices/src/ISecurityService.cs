/*
 * Declares the WCF contract for permission, license and lock requests made on behalf of a session.
 * Rights checks come in three forms: a functional right, and admin or usage rights on one settings
 * item identified by a RelationSettingsType and a Guid. Locks are requested in batches through
 * LockSettings, which returns LockResponse items, and are released either one at a time with
 * ClearLock or together with ClearLocks, which takes only the session.
 */
namespace RalviVik.WAFServices {
  using System;
  
  [System.ServiceModel.ServiceContractAttribute(Namespace="http://dev.ralvivik.com/services/settings", Name="security")]
  public interface ISecurityService {
    
    /// <summary>
    /// Answers for a DWFunctionalRights value and, unlike HasAdminRight and HasUsageRight, names no
    /// settings item.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    bool HasRight(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Common.DWFunctionalRights right);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    bool HasLicenseInstalled(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Common.DWProductTypes product);
    
    /// <summary>
    /// License content is passed as a plain string for the given organization Guid; no fault beyond
    /// the session fault is declared for it.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    void UpdateLicense(ClientServiceSession session, System.Guid organization, string licenseContent);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.Organization.Licenses.License> GetLicenses(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.Licenses.LicenseQuery query);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    bool HasAdminRight(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType sType, System.Guid sID);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    bool HasUsageRight(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType sType, System.Guid sID);
    
    /// <summary>
    /// Takes a list of LockItem values and returns a list of LockResponse values, so a client can
    /// request several locks in one round trip.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.Locks.LockResponse> LockSettings(ClientServiceSession session, System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.Locks.LockItem> locks);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    void ClearLock(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Locks.LockItem _lock);
    
    /// <summary>
    /// Takes only the session, so the locks it clears can only be identified through that session.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    void ClearLocks(ClientServiceSession session);
    
    /// <summary>
    /// Returns a bool and takes no argument beyond the session.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    bool IsOnlineInstallation(ClientServiceSession session);
  }
}
