namespace RalviVik.WAFServices.Clients
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ServiceModel;
    using RalviVik.WAFServices.DataContracts.WebBaskets;
    using RalviVik.WAFServices.Exceptions;    

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://dev.ralvivik.com/services", ConfigurationName = "RalviVik.WAFServices.Clients.IContentService")]
    public interface IContentService
    {
        [OperationContract(AsyncPattern = true, ReplyAction = "http://dev.ralvivik.com/services/webbasketcontent/DocumentsStoredResponse", Action = "http://dev.ralvivik.com/services/webbasketcontent/DocumentsStored")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/webbasketcontent/DocumentsStoredDWSessionExceptionFault", Name = "DWSessionException", Namespace = "http://dev.ralvivik.com/settings/exceptions")]
        System.IAsyncResult BeginDocumentsStored(ClientServiceSession session, WebBasketQuery query, System.AsyncCallback callback, object asyncState);
        
        Dictionary<Guid, long> EndDocumentsStored(System.IAsyncResult result);
        
        [OperationContract(AsyncPattern = true, ReplyAction = "http://dev.ralvivik.com/services/webbasketcontent/GetFreeSpaceResponse", Action = "http://dev.ralvivik.com/services/webbasketcontent/GetFreeSpace")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/webbasketcontent/GetFreeSpaceDWSessionExceptionFault", Name = "DWSessionException", Namespace = "http://dev.ralvivik.com/settings/exceptions")]
        System.IAsyncResult BeginGetFreeSpace(ClientServiceSession session, WebBasketQuery query, System.AsyncCallback callback, object asyncState);
        
        Dictionary<Guid, long> EndGetFreeSpace(System.IAsyncResult result);
        
        
        [OperationContract(AsyncPattern = true, ReplyAction = "http://dev.ralvivik.com/services/webbasketcontent/GetUsedSpaceResponse", Action = "http://dev.ralvivik.com/services/webbasketcontent/GetUsedSpace")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/webbasketcontent/GetUsedSpaceDWSessionExceptionFault", Name = "DWSessionException", Namespace = "http://dev.ralvivik.com/settings/exceptions")]
        System.IAsyncResult BeginGetUsedSpace(ClientServiceSession session, WebBasketQuery query, System.AsyncCallback callback, object asyncState);
        
        Dictionary<Guid, ulong> EndGetUsedSpace(System.IAsyncResult result);
        
        [OperationContract(AsyncPattern = true, ReplyAction = "http://dev.ralvivik.com/services/webbasketcontent/GetBasketsInfoResponse", Action = "http://dev.ralvivik.com/services/webbasketcontent/GetBasketsInfo")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/webbasketcontent/GetBasketsInfoDWSessionExceptionFault", Name = "DWSessionException", Namespace = "http://dev.ralvivik.com/settings/exceptions")]
        System.IAsyncResult BeginGetBasketsInfo(ClientServiceSession session, WebBasketLocationQuery query, System.AsyncCallback callback, object asyncState);
        
        ObservableCollection<WebBasketInfo> EndGetBasketsInfo(System.IAsyncResult result);
        
        [OperationContract(AsyncPattern = true, ReplyAction = "http://dev.ralvivik.com/services/IContentService/GetSelectListDataResponse", Action = "http://dev.ralvivik.com/services/IContentService/GetSelectListData")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/IContentService/GetSelectListDataDWSessionExceptionFault", Name = "DWSessionException", Namespace = "http://dev.ralvivik.com/settings/exceptions")]
        System.IAsyncResult BeginGetSelectListData(ClientServiceSession session, System.Guid fileCabinet, System.Guid field, string startsWithCondition, System.AsyncCallback callback, object asyncState);
        
        ObservableCollection<string> EndGetSelectListData(System.IAsyncResult result);
        
        [OperationContract(AsyncPattern = true, ReplyAction = "http://dev.ralvivik.com/services/IContentService/GetDocTypeSuggestionsResponse", Action = "http://dev.ralvivik.com/services/IContentService/GetDocTypeSuggestions")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.WAFServices.Exceptions.DWSessionException), Action = "http://dev.ralvivik.com/services/IContentService/GetDocTypeSuggestionsDWSessionExceptionFault", Name = "DWSessionException", Namespace = "http://dev.ralvivik.com/settings/exceptions")]
        System.IAsyncResult BeginGetDocTypeSuggestions(ClientServiceSession session, string cultureName, System.AsyncCallback callback, object asyncState);
        
        ObservableCollection<TupleOfstringstring> EndGetDocTypeSuggestions(System.IAsyncResult result);
    }
}
