namespace RalviVik.WAFServices.Clients {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;

    #pragma warning disable 1591

    #region Operation DeleteSearchDialogs
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="DeleteSearchDialogs", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class DeleteSearchDialogsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialogQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteSearchDialogsRequest() {
        }
        
        public DeleteSearchDialogsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialogQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="DeleteSearchDialogsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class DeleteSearchDialogsResponse {
        
        public DeleteSearchDialogsResponse() {
        }
    }
    #endregion
    
    #region Operation DeleteStoreDialogs
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="DeleteStoreDialogs", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class DeleteStoreDialogsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialogQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteStoreDialogsRequest() {
        }
        
        public DeleteStoreDialogsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialogQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="DeleteStoreDialogsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class DeleteStoreDialogsResponse {
        
        public DeleteStoreDialogsResponse() {
        }
    }
    #endregion
    
    #region Operation SaveSearchDialog
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SaveSearchDialog", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class SaveSearchDialogRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialog settings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveSearchDialogRequest() {
        }
        
        public SaveSearchDialogRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialog settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.settings = settings;
            this.flags = flags;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SaveSearchDialogResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class SaveSearchDialogResponse {
        
        public SaveSearchDialogResponse() {
        }
    }
    #endregion
    
    #region Operation GetInfoDialogHeaders
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetInfoDialogHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetInfoDialogHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogQuery query;
        
        public GetInfoDialogHeadersRequest() {
        }
        
        public GetInfoDialogHeadersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    #endregion
    
    #region Operation GetResultListHeaders
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetResultListHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetResultListHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.ResultListQuery query;
        
        public GetResultListHeadersRequest() {
        }
        
        public GetResultListHeadersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.ResultListQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetResultListHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetResultListHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.ResultListHeader> GetResultListHeadersResult;
        
        public GetResultListHeadersResponse() {
        }
        
        public GetResultListHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.ResultListHeader> GetResultListHeadersResult) {
            this.GetResultListHeadersResult = GetResultListHeadersResult;
        }
    }
    #endregion
    
    #region Operation GetResultList
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetResultList", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetResultListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public System.Guid guid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialogContentFilterFlag flags;
        
        public GetResultListRequest() {
        }
        
        public GetResultListRequest(RalviVik.WAFServices.ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialogContentFilterFlag flags) {
            this.session = session;
            this.guid = guid;
            this.flags = flags;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetResultListResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetResultListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialog GetResultListResult;
        
        public GetResultListResponse() {
        }
        
        public GetResultListResponse(RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialog GetResultListResult) {
            this.GetResultListResult = GetResultListResult;
        }
    }
    #endregion
    
    #region Operation GetResultLists
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetResultLists", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetResultListsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.ResultListQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialogContentFilterFlag flags;
        
        public GetResultListsRequest() {
        }
        
        public GetResultListsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.ResultListQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialogContentFilterFlag flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetResultListsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetResultListsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialog> GetResultListsResult;
        
        public GetResultListsResponse() {
        }
        
        public GetResultListsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialog> GetResultListsResult) {
            this.GetResultListsResult = GetResultListsResult;
        }
    }
    #endregion
    
    #region Operation GetTreeViewHeaders
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetTreeViewHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetTreeViewHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewQuery query;
        
        public GetTreeViewHeadersRequest() {
        }
        
        public GetTreeViewHeadersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetTreeViewHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetTreeViewHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewHeader> GetTreeViewHeadersResult;
        
        public GetTreeViewHeadersResponse() {
        }
        
        public GetTreeViewHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewHeader> GetTreeViewHeadersResult) {
            this.GetTreeViewHeadersResult = GetTreeViewHeadersResult;
        }
    }
    #endregion
    
    #region Operation GetTreeView
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetTreeView", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetTreeViewRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public System.Guid guid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewContentFilterFlag flags;
        
        public GetTreeViewRequest() {
        }
        
        public GetTreeViewRequest(RalviVik.WAFServices.ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewContentFilterFlag flags) {
            this.session = session;
            this.guid = guid;
            this.flags = flags;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetTreeViewResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetTreeViewResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.TreeView GetTreeViewResult;
        
        public GetTreeViewResponse() {
        }
        
        public GetTreeViewResponse(RalviVik.WAFServices.DataContracts.FileCabinet.TreeView GetTreeViewResult) {
            this.GetTreeViewResult = GetTreeViewResult;
        }
    }
    #endregion
    
    #region Operation GetTreeViews
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetTreeViews", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetTreeViewsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewContentFilterFlag flags;
        
        public GetTreeViewsRequest() {
        }
        
        public GetTreeViewsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewContentFilterFlag flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetTreeViewsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetTreeViewsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.TreeView> GetTreeViewsResult;
        
        public GetTreeViewsResponse() {
        }
        
        public GetTreeViewsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.TreeView> GetTreeViewsResult) {
            this.GetTreeViewsResult = GetTreeViewsResult;
        }
    }
    #endregion
    
    #region Operation GetStoreDialogHeaders
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetStoreDialogHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetStoreDialogHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialogQuery query;
        
        public GetStoreDialogHeadersRequest() {
        }
        
        public GetStoreDialogHeadersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialogQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetStoreDialogHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetStoreDialogHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialogHeader> GetStoreDialogHeadersResult;
        
        public GetStoreDialogHeadersResponse() {
        }
        
        public GetStoreDialogHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialogHeader> GetStoreDialogHeadersResult) {
            this.GetStoreDialogHeadersResult = GetStoreDialogHeadersResult;
        }
    }
    #endregion
    
    #region Operation GetStoreDialog
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetStoreDialog", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetStoreDialogRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public System.Guid guid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialogContentFilterFlag flags;
        
        public GetStoreDialogRequest() {
        }
        
        public GetStoreDialogRequest(RalviVik.WAFServices.ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialogContentFilterFlag flags) {
            this.session = session;
            this.guid = guid;
            this.flags = flags;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetStoreDialogResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetStoreDialogResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialog GetStoreDialogResult;
        
        public GetStoreDialogResponse() {
        }
        
        public GetStoreDialogResponse(RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialog GetStoreDialogResult) {
            this.GetStoreDialogResult = GetStoreDialogResult;
        }
    }
    #endregion
    
    #region Operation GetStoreDialogs
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetStoreDialogs", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetStoreDialogsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialogQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialogContentFilterFlag flags;
        
        public GetStoreDialogsRequest() {
        }
        
        public GetStoreDialogsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialogQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialogContentFilterFlag flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetStoreDialogsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class GetStoreDialogsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialog> GetStoreDialogsResult;
        
        public GetStoreDialogsResponse() {
        }
        
        public GetStoreDialogsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialog> GetStoreDialogsResult) {
            this.GetStoreDialogsResult = GetStoreDialogsResult;
        }
    }
    #endregion
    
    #region Operation SaveStoreDialog
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SaveStoreDialog", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class SaveStoreDialogRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialog settings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveStoreDialogRequest() {
        }
        
        public SaveStoreDialogRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialog settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.settings = settings;
            this.flags = flags;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SaveStoreDialogResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    public class SaveStoreDialogResponse {
        
        public SaveStoreDialogResponse() {
        }
    }
    #endregion
}
