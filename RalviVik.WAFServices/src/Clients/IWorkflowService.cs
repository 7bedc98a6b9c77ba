namespace RalviVik.WAFServices.Clients {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dev.ralvivik.com/services", ConfigurationName="RalviVik.WAFServices.Clients.IWorkflowService")]
    public interface IWorkflowService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/IWorkflowService/StartWorkflow", ReplyAction="http://dev.ralvivik.com/services/IWorkflowService/StartWorkflowResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/IWorkflowService/StartWorkflowDWSessionExceptionFault" +
            "", Name="DWSessionException", Namespace="http://dev.ralvivik.com/settings/exceptions")]
        System.IAsyncResult BeginStartWorkflow(ClientServiceSession session, System.Guid wfGuid, System.AsyncCallback callback, object asyncState);
        
        bool EndStartWorkflow(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/IWorkflowService/StopWorkflow", ReplyAction="http://dev.ralvivik.com/services/IWorkflowService/StopWorkflowResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/IWorkflowService/StopWorkflowDWSessionExceptionFault" +
            "", Name="DWSessionException", Namespace="http://dev.ralvivik.com/settings/exceptions")]
        System.IAsyncResult BeginStopWorkflow(ClientServiceSession session, System.Guid wfGuid, System.AsyncCallback callback, object asyncState);
        
        bool EndStopWorkflow(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/IWorkflowService/RunOnce", ReplyAction="http://dev.ralvivik.com/services/IWorkflowService/RunOnceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/IWorkflowService/RunOnceDWSessionExceptionFault" +
            "", Name="DWSessionException", Namespace="http://dev.ralvivik.com/settings/exceptions")]
        System.IAsyncResult BeginRunOnce(ClientServiceSession session, System.Guid wfGuid, System.AsyncCallback callback, object asyncState);
        
        bool EndRunOnce(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/IWorkflowService/GetWFStatus", ReplyAction="http://dev.ralvivik.com/services/IWorkflowService/GetWFStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/IWorkflowService/GetWFStatusDWSessionExceptionFault" +
            "", Name="DWSessionException", Namespace="http://dev.ralvivik.com/settings/exceptions")]
        System.IAsyncResult BeginGetWFStatus(ClientServiceSession session, System.Guid wfGuid, System.AsyncCallback callback, object asyncState);
        
        RalviVik.WAFServices.DataContracts.WorkflowService.RuntimeWorkflowStatus EndGetWFStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://dev.ralvivik.com/services/IWorkflowService/GetFirstAccessibleWFServerGui" +
            "d", ReplyAction="http://dev.ralvivik.com/services/IWorkflowService/GetFirstAccessibleWFServerGui" +
            "dResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action="http://dev.ralvivik.com/services/IWorkflowService/GetFirstAccessibleWFServerGui" +
            "dDWSessionExceptionFault", Name="DWSessionException", Namespace="http://dev.ralvivik.com/settings/exceptions")]
        System.IAsyncResult BeginGetFirstAccessibleWFServerGuid(ClientServiceSession session, System.AsyncCallback callback, object asyncState);
        
        System.Guid EndGetFirstAccessibleWFServerGuid(System.IAsyncResult result);
    }
}
