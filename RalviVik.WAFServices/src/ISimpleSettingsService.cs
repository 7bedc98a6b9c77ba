/*
 * Declares a WCF contract grouping several settings areas: regular expressions, change timestamps,
 * WAF settings, web instances, document types, global document types, select lists and stamps. Web
 * instances and select lists follow the full pattern of a header read, a full read, a save taking
 * SaveFlags and a delete taking a query and DeleteFlags, each selected by that area's own query
 * type; document types and stamps have only parts of it. Each save declares a rights fault and
 * each delete adds a not-found fault, alongside the session fault every operation declares.
 */
namespace RalviVik.WAFServices {
  using System;
  
  /// <summary>
  /// ServiceKnownType registers these four types with the serializer so instances can cross the
  /// wire where a declared parameter or return type is a base type; a derived type with no entry
  /// here fails to serialize, so a new one sent through this contract needs its own entry.
  /// </summary>
  [System.ServiceModel.ServiceContractAttribute(Namespace="http://dev.ralvivik.com/services/settings", Name="misc")]
  [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.WAFServices.DataContracts.SelectLists.FixedSelectList))]
  [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.WAFServices.DataContracts.Organization.DelimitedFileConnection))]
  [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.WAFServices.DataContracts.Organization.FileConnection))]
  [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.WAFServices.DataContracts.Organization.FixedWidthFileConnection))]
  public interface ISimpleSettingsService {
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.RegEx.RegularExpression> GetRegularExpressions(ClientServiceSession session, RalviVik.WAFServices.DataContracts.RegEx.RegExQuery query);
    
    /// <summary>
    /// Returns a Dictionary keyed by RensaRex with a DateTime per key, while the request carries a
    /// single RensaRex value to check.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.Dictionary<RalviVik.WAFServices.DataContracts.SettingsService.RensaRex, System.DateTime> GetLastChangedItems(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SettingsService.RensaRex checkItem);
    
    /// <summary>
    /// Takes only the session and returns a single WAFSettingsType rather than a list.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    RalviVik.WAFServices.DataContracts.WAF.WAFSettingsType GetWAFSettings(ClientServiceSession session);
    
    /// <summary>
    /// Header and full reads share WebInstanceQuery, so a client can list headers first and then
    /// fetch full instances with the same query shape.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.Web.WebInstanceHeader> GetWebInstanceHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.Web.WebInstance> GetWebInstances(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query);
    
    /// <summary>
    /// Returns nothing, so a failed save reaches the client only as the declared session or rights
    /// fault or another exception.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException))]
    void SaveWebInstance(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstance settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags);
    
    /// <summary>
    /// Deletion is selected by WebInstanceQuery rather than by one instance, and declares a
    /// not-found fault in addition to the session and rights faults.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException))]
    void DeleteWebInstances(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags);
    
    /// <summary>
    /// Returns a list of strings rather than WebInstance objects for the same query type, and
    /// unlike GetWebInstances it also declares a rights fault.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<string> GetWebInstancesAsXML(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query);
    
    /// <summary>
    /// Document types and global document types have separate query types, so a query built for one
    /// cannot be passed to the other.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.Organization.DocumentType> GetDocumentTypes(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.DocumentTypeQuery query);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.Organization.GlobalDocumentType> GetGlobalDocumentTypes(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.GlobalDocumentTypeQuery query);
    
    /// <summary>
    /// Declares the rights fault alongside the session fault, so a rights failure can reach the
    /// client as a typed DWRightException fault.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException))]
    void SaveDocumentType(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.DocumentType data, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags);
    
    /// <summary>
    /// Query-based deletion with DeleteFlags, declaring the not-found fault as well as the session
    /// and rights faults.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException))]
    void DeleteDocumentTypes(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.DocumentTypeQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags);
    
    /// <summary>
    /// Header and full reads of select lists share SelectListQuery, the same pairing used for web
    /// instances.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.SelectLists.SelectListHeader> GetSelectListHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SelectLists.SelectListQuery query);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.SelectLists.SelectList> GetSelectLists(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SelectLists.SelectListQuery query);
    
    /// <summary>
    /// Takes the same SaveFlags type as every other save in these contracts and declares the rights
    /// fault.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException))]
    void SaveSelectList(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SelectLists.SelectList data, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags);
    
    /// <summary>
    /// Selects the lists to delete with the same SelectListQuery type the reads use, so a query
    /// built for listing can be passed here.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWNotFoundInDatabaseException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    void DeleteSelectLists(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SelectLists.SelectListQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.Organization.Stamp> GetStamps(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.StampQuery query);
    
    /// <summary>
    /// Header read for stamps, sharing StampQuery with GetStamps.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.Organization.StampHeader> GetStampHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.StampQuery query);
    
    /// <summary>
    /// The only write for stamps in this contract; like the other saves it declares the rights
    /// fault.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWRightException))]
    void SaveStamp(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.Stamp data, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags);
  }
}
