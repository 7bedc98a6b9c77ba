/*
 * Declares the WCF contract for checking, adding, removing, listing and replacing Relationship
 * records, with every operation scoped by a ClientServiceSession and declaring only
 * DWSessionException as a typed fault. Add takes a list of Relationship values, while Remove, Get
 * and Replace select existing records through a RelationshipQuery.
 */
namespace RalviVik.WAFServices {
  [System.ServiceModel.ServiceContractAttribute(Namespace="http://dev.ralvivik.com/services/settings", Name="relationship")]
  public interface IRelationshipService {
    
    /// <summary>
    /// Answers with a bool for a single Relationship value rather than for a query.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    bool ExistRelationship(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.Relationship relation);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    void AddRelationships(ClientServiceSession session, System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.Relations.Relationship> relations);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    void RemoveRelationships(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery query);
    
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.Relations.Relationship> GetRelationships(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery query);
    
    /// <summary>
    /// Takes both a RelationshipQuery that selects the existing records to replace and the new
    /// list, so both halves of the replacement travel in one request.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute]
    [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException))]
    void ReplaceRelationships(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery replaceQuery, System.Collections.Generic.List<RalviVik.WAFServices.DataContracts.Relations.Relationship> relations);
  }
}
