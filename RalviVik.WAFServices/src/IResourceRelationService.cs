/*
 * Declares the WCF contract for ResourceRelation records and matches the relationship contract
 * operation for operation: an existence check, a batch add, query-based remove and get, and a
 * replace that pairs a query with new values. Every operation takes a ClientServiceSession and
 * declares only DWSessionException as a typed fault.
 */
namespace RalviVik.WAFServices {
  /// <summary>
  /// Shares its namespace with the other settings contracts, so the Name value is what separates it
  /// from the relationship contract in metadata.
  /// </summary>
  [System.ServiceModel.ServiceContractAttribute(Namespace="http://dev.ralvivik.com/services/settings", Name="relations")]
  public interface IResourceRelationService {
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    bool ExistResourceRelation(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.ResourceRelation relation);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    void AddResourceRelations(ClientServiceSession session, System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.Relations.ResourceRelation> relations);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    void RemoveResourceRelations(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.ResourceRelationQuery query);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.Relations.ResourceRelation> GetResourceRelations(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.ResourceRelationQuery query);
    
    /// <summary>
    /// replaceQuery picks the existing relations the call applies to and relations carries the new
    /// set, both sent in one request.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    void ReplaceResourceRelations(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.ResourceRelationQuery replaceQuery, System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.Relations.ResourceRelation> relations);
  }
}
