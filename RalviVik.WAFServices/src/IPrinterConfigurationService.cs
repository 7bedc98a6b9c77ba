/*
 * Declares the WCF service contract through which clients read, save and delete printer
 * configurations and list process definitions. Every operation takes a ClientServiceSession as its
 * first argument, and each declares DWSessionException as a typed fault, so a session failure can
 * reach the client as a typed FaultException of that type. Reads come in two depths, headers and
 * full configurations, and both take the same PrinterConfigurationQuery, which is also what
 * selects configurations for deletion.
 */
namespace RalviVik.WAFServices {
  /// <summary>
  /// Namespace and Name set the contract's identity in WSDL and SOAP actions, so changing either
  /// string, including its spelling, breaks clients built against the current contract.
  /// </summary>
  [System.ServiceModel.ServiceContractAttribute(Namespace="http://dev.ralvivik.com/services/settings", Name="printerconfiguraiton")]
  public interface IPrinterConfigurationService {
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.Jobs.Config.PrinterConfigurationHeader> GetPrinterConfigurationHeaders(ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfigurationQuery query);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.Jobs.Config.PrinterConfiguration> GetPrinterConfigurations(ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfigurationQuery query);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException))]
    void SavePrinterConfiguration(ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfiguration settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags);
    
    /// <summary>
    /// Deletion is selected by a query rather than by one configuration, so one call can cover
    /// several; it declares lock, not-found and rights faults as well as the session fault.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.LockException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    void DeletePrinterConfigurations(ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfigurationQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.Jobs.Config.PCProcessDef> GetProcessDefinitions(ClientServiceSession session, RalviVik.Jobs.Config.JobQuery query);
  }
}
