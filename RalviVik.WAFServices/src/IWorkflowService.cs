/*
 * Declares a WCF service contract for starting, stopping and running workflows and for querying
 * their status, schedule and sizes. Every operation takes a ClientServiceSession and is a
 * synchronous request-reply call that declares DWSessionException as a typed fault.
 */
namespace RalviVik.WAFServices
{
    using System;
    using System.ServiceModel;
    using RalviVik.WAFServices.DataContracts.WorkflowService;
    using RalviVik.WAFServices.Exceptions;

    /// <summary>
    /// These registrations let the serializer accept DWRequestLiteStatus and DBWorkflowStatus
    /// instances where a contract member's declared type is a base type.
    /// </summary>
    [ServiceContract(Namespace = "http://dev.ralvivik.com/services")]
    [ServiceKnownType(typeof(DWRequestLiteStatus))]
    [ServiceKnownType(typeof(DBWorkflowStatus))]
    public interface IWorkflowService
    {
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        bool StartWorkflow(ClientServiceSession session, Guid wfGuid);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        bool StopWorkflow(ClientServiceSession session, Guid wfGuid);
        
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        bool RunOnce(ClientServiceSession session, Guid wfGuid);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        RuntimeWorkflowStatus GetWFStatus(ClientServiceSession session, Guid wfGuid);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        Guid GetFirstAccessibleWFServerGuid(ClientServiceSession session);

        /// <summary>
        /// Besides the session fault, this also declares DWNotFoundInDatabaseException, so clients
        /// can catch it as a typed FaultException.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        DBWorkflowStatus GetDBWorkflowStatus(ClientServiceSession session, Guid wfGuid);
        
        /// <summary>
        /// Takes a DocumentSizeQuery rather than a workflow Guid and returns the size as a long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        long CalculateDWRequestLiteSize(ClientServiceSession session, DocumentSizeQuery query);
        
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWNotFoundInDatabaseException))]
        DateTime GetNextExecutionDateTime(ClientServiceSession session, Guid wfGuid);
    }
}
