/*
 * Declares the WCF contract for counting, reading, saving and deleting SmartConnect
 * configurations, with SmartConnectQuery as the selector for the count, the header read, the full
 * read and the delete. GetSmartConnect fetches one configuration by Guid with content filter flags
 * and is marked obsolete in favour of the query-based GetSmartConnects. Every operation declares
 * the session fault; the save adds the rights fault and the delete adds lock and rights faults.
 */
namespace RalviVik.WAFServices {
  using System;
  
  [System.ServiceModel.ServiceContractAttribute(Namespace="http://dev.ralvivik.com/services/settings", Name="smartconnect")]
  public interface ISmartConnectsService {
    
    /// <summary>
    /// Returns a uint count for a query, so a client can size a result before reading headers or
    /// full configurations with the same query.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    uint CountSmartConnects(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectHeader> GetSmartConnectHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query);
    
    /// <summary>
    /// Obsolete with error set to false, so existing callers still compile but get a warning; the
    /// message directs them to GetSmartConnects, which takes a SmartConnectQuery instead of a Guid
    /// and flags.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    [System.Obsolete("Obsolete in RalviVik 6. Please use GetSmartConnects!", false)]
    RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectConfiguration GetSmartConnect(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectContentFilterFlags flags);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectConfiguration> GetSmartConnects(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException))]
    void SaveSmartConnect(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectConfiguration config, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags);
    
    /// <summary>
    /// Declares LockException along with the session and rights faults, as the printer
    /// configuration delete does.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException))]
    void DeleteSmartConnects(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags);
  }
}
