#pragma warning disable 1591

namespace RalviVik.WAFServices.Clients {
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {
        private System.IAsyncResult OnBeginGetResultListHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The positions read here must match the array built in GetResultListHeadersAsync:
            // session at index 0, query at index 1. Swapping either side still compiles, but the
            // cast then fails at run time with an InvalidCastException.
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.FileCabinet.ResultListQuery query = ((RalviVik.WAFServices.DataContracts.FileCabinet.ResultListQuery)(inValues[1]));
            return this.BeginGetResultListHeaders(session, query, callback, asyncState);
        }

        private object[] OnEndGetResultListHeaders(System.IAsyncResult result) {
            // If the service call failed, EndGetResultListHeaders throws here.
            // ClientBase.InvokeAsync catches that exception and reports it through the completed
            // event's Error property instead of letting it escape.
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.ResultListHeader> retVal = this.EndGetResultListHeaders(result);
            // The completed event receives this array as its Results. The single return value goes
            // at index 0; for example, a header collection comes back as an array of length 1
            // holding that collection.
            object[] objArray = new object[1];
            objArray[0] = retVal;
            return objArray;
        }
        
        private void OnGetResultListHeadersCompleted(object state) {
            // The handler is looked up when the reply arrives, not when the call is made. A
            // handler attached after GetResultListHeadersAsync returns, but before completion,
            // still fires. With no handler at that moment, the result and any error are dropped
            // without notice.
            if ((this.GetResultListHeadersCompleted != null)) {
                // The state is the InvokeAsyncCompletedEventArgs built by ClientBase.InvokeAsync.
                // Results is the array returned by OnEndGetResultListHeaders. Error, Cancelled and
                // UserState are passed on unchanged, so a handler can tell a failed call from a
                // successful one and match it to its request.
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetResultListHeadersCompleted(this, new GetResultListHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetResultListHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.ResultListQuery query) {
            // A null userState is passed through as-is. The completed event then reports a null
            // UserState, so concurrent calls cannot be told apart by it.
            this.GetResultListHeadersAsync(session, query, null);
        }
        
        public void GetResultListHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.ResultListQuery query, object userState) {
            // The three delegates are created on first use and kept in fields. Later calls on the
            // same client reuse them instead of allocating new ones each time.
            if ((this.onBeginGetResultListHeadersDelegate == null)) {
                this.onBeginGetResultListHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetResultListHeaders);
            }
            if ((this.onEndGetResultListHeadersDelegate == null)) {
                this.onEndGetResultListHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetResultListHeaders);
            }
            if ((this.onGetResultListHeadersCompletedDelegate == null)) {
                this.onGetResultListHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetResultListHeadersCompleted);
            }
            // InvokeAsync returns at once. It captures the caller's synchronization context
            // through AsyncOperationManager and posts the completion callback to it. When this is
            // called from a UI thread, GetResultListHeadersCompleted is therefore raised on that
            // thread.
            base.InvokeAsync(this.onBeginGetResultListHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetResultListHeadersDelegate, this.onGetResultListHeadersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides this member from default IntelliSense listings.
        /// Callers are steered toward the GetResultListAsync overloads instead of the raw Begin/End
        /// pair.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetResultList(GetResultListRequest request, System.AsyncCallback callback, object asyncState) {
            // This forwards the message-contract call unchanged to the underlying channel proxy,
            // where serialization and transport happen.
            return base.Channel.BeginGetResultList(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetResultList(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialogContentFilterFlag flags, System.AsyncCallback callback, object asyncState) {
            // This packs the separate arguments into the request message. Only the fields set here
            // are sent, so a new request field must be assigned here as well as added to the
            // parameter list.
            GetResultListRequest inValue = new GetResultListRequest();
            inValue.session = session;
            inValue.guid = guid;
            inValue.flags = flags;
            // The explicit interface member can only be reached through an ISettingsService
            // reference, hence the cast on this. The private overload takes separate parameters,
            // so this call cannot recurse into itself.
            return ((ISettingsService)(this)).BeginGetResultList(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResultListResponse ISettingsService.EndGetResultList(System.IAsyncResult result) {
            return base.Channel.EndGetResultList(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialog EndGetResultList(System.IAsyncResult result) {
            GetResultListResponse retVal = ((ISettingsService)(this)).EndGetResultList(result);
            // Only the result field of the response message is passed on. The callers of the
            // event-based pattern never see the response wrapper.
            return retVal.GetResultListResult;
        }

        private System.IAsyncResult OnBeginGetResultList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            // This unboxes the Guid that GetResultListAsync boxed into slot 1. An unboxing cast
            // needs a boxed Guid in that slot. A null slot throws rather than turning into
            // Guid.Empty.
            System.Guid guid = ((System.Guid)(inValues[1]));
            // Slot 2 must hold the ResultListDialogContentFilterFlag value boxed by
            // GetResultListAsync. If the order of the packed array changes, this unboxing fails at
            // run time, not at compile time.
            RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialogContentFilterFlag flags = ((RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialogContentFilterFlag)(inValues[2]));
            return this.BeginGetResultList(session, guid, flags, callback, asyncState);
        }

        private object[] OnEndGetResultList(System.IAsyncResult result) {
            RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialog retVal = this.EndGetResultList(result);
            object[] objArray = new object[1];
            objArray[0] = retVal;
            return objArray;
        }

        private void OnGetResultListCompleted(object state) {
            if ((this.GetResultListCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetResultListCompleted(this, new GetResultListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetResultListAsync(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialogContentFilterFlag flags) {
            // Same as the other overload with a null userState. Use the four-argument form when
            // several GetResultList calls can be in flight and their replies need matching.
            this.GetResultListAsync(session, guid, flags, null);
        }

        public void GetResultListAsync(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialogContentFilterFlag flags, object userState) {
            if ((this.onBeginGetResultListDelegate == null)) {
                this.onBeginGetResultListDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetResultList);
            }
            if ((this.onEndGetResultListDelegate == null)) {
                this.onEndGetResultListDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetResultList);
            }
            if ((this.onGetResultListCompletedDelegate == null)) {
                this.onGetResultListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetResultListCompleted);
            }
            // The array order here (session, guid, flags) is the contract OnBeginGetResultList
            // reads by index. Keep both in step when adding or reordering parameters.
            base.InvokeAsync(this.onBeginGetResultListDelegate, new object[] {
                        session,
                        guid,
                        flags}, this.onEndGetResultListDelegate, this.onGetResultListCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetResultLists(GetResultListsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetResultLists(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetResultLists(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.ResultListQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialogContentFilterFlag flags, System.AsyncCallback callback, object asyncState) {
            GetResultListsRequest inValue = new GetResultListsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            // The flags narrow what each returned ResultListDialog contains. The query selects
            // which dialogs come back.
            return ((ISettingsService)(this)).BeginGetResultLists(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResultListsResponse ISettingsService.EndGetResultLists(System.IAsyncResult result) {
            return base.Channel.EndGetResultLists(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialog> EndGetResultLists(System.IAsyncResult result) {
            GetResultListsResponse retVal = ((ISettingsService)(this)).EndGetResultLists(result);
            return retVal.GetResultListsResult;
        }
        
        /// <summary>
        /// The layout is session at 0, query at 1 and flags at 2, matching the array built in
        /// GetResultListsAsync. The casts fail at run time if that order changes.
        /// </summary>
        private System.IAsyncResult OnBeginGetResultLists(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.FileCabinet.ResultListQuery query = ((RalviVik.WAFServices.DataContracts.FileCabinet.ResultListQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialogContentFilterFlag flags = ((RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialogContentFilterFlag)(inValues[2]));
            return this.BeginGetResultLists(session, query, flags, callback, asyncState);
        }
        
        private object[] OnEndGetResultLists(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialog> retVal = this.EndGetResultLists(result);
            object[] objArray = new object[1];
            objArray[0] = retVal;
            return objArray;
        }
        
        /// <summary>
        /// As with the other completion handlers, nothing is raised when no subscriber is attached
        /// at completion time, including for failed calls.
        /// </summary>
        private void OnGetResultListsCompleted(object state) {
            if ((this.GetResultListsCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetResultListsCompleted(this, new GetResultListsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetResultListsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.ResultListQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialogContentFilterFlag flags) {
            this.GetResultListsAsync(session, query, flags, null);
        }
        
        public void GetResultListsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.ResultListQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.ResultListDialogContentFilterFlag flags, object userState) {
            if ((this.onBeginGetResultListsDelegate == null)) {
                this.onBeginGetResultListsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetResultLists);
            }
            if ((this.onEndGetResultListsDelegate == null)) {
                this.onEndGetResultListsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetResultLists);
            }
            if ((this.onGetResultListsCompletedDelegate == null)) {
                this.onGetResultListsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetResultListsCompleted);
            }
            // The array order must stay session, query, flags to match OnBeginGetResultLists.
            base.InvokeAsync(this.onBeginGetResultListsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndGetResultListsDelegate, this.onGetResultListsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetTreeViewHeaders(GetTreeViewHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTreeViewHeaders(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetTreeViewHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewQuery query, System.AsyncCallback callback, object asyncState) {
            // The request message carries only session and query; there is no filter flag for
            // header queries. The full tree-view calls add flags.
            GetTreeViewHeadersRequest inValue = new GetTreeViewHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetTreeViewHeaders(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTreeViewHeadersResponse ISettingsService.EndGetTreeViewHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetTreeViewHeaders(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewHeader> EndGetTreeViewHeaders(System.IAsyncResult result) {
            GetTreeViewHeadersResponse retVal = ((ISettingsService)(this)).EndGetTreeViewHeaders(result);
            return retVal.GetTreeViewHeadersResult;
        }
        
        /// <summary>
        /// This reads session from slot 0 and the TreeViewQuery from slot 1. The query type differs
        /// from the result-list query, so mixing them up fails the cast at run time.
        /// </summary>
        private System.IAsyncResult OnBeginGetTreeViewHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewQuery query = ((RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewQuery)(inValues[1]));
            return this.BeginGetTreeViewHeaders(session, query, callback, asyncState);
        }
        
        private object[] OnEndGetTreeViewHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewHeader> retVal = this.EndGetTreeViewHeaders(result);
            object[] objArray = new object[1];
            objArray[0] = retVal;
            return objArray;
        }
        
        private void OnGetTreeViewHeadersCompleted(object state) {
            if ((this.GetTreeViewHeadersCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTreeViewHeadersCompleted(this, new GetTreeViewHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTreeViewHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewQuery query) {
            this.GetTreeViewHeadersAsync(session, query, null);
        }
        
        public void GetTreeViewHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewQuery query, object userState) {
            if ((this.onBeginGetTreeViewHeadersDelegate == null)) {
                this.onBeginGetTreeViewHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetTreeViewHeaders);
            }
            if ((this.onEndGetTreeViewHeadersDelegate == null)) {
                this.onEndGetTreeViewHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetTreeViewHeaders);
            }
            if ((this.onGetTreeViewHeadersCompletedDelegate == null)) {
                this.onGetTreeViewHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTreeViewHeadersCompleted);
            }
            // This array must stay two elements long, in the order session, query, to match
            // OnBeginGetTreeViewHeaders.
            base.InvokeAsync(this.onBeginGetTreeViewHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetTreeViewHeadersDelegate, this.onGetTreeViewHeadersCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetTreeView(GetTreeViewRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTreeView(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetTreeView(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewContentFilterFlag flags, System.AsyncCallback callback, object asyncState) {
            // The single tree view is addressed by guid. The collection variant takes a
            // TreeViewQuery instead.
            GetTreeViewRequest inValue = new GetTreeViewRequest();
            inValue.session = session;
            inValue.guid = guid;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginGetTreeView(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTreeViewResponse ISettingsService.EndGetTreeView(System.IAsyncResult result) {
            return base.Channel.EndGetTreeView(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private RalviVik.WAFServices.DataContracts.FileCabinet.TreeView EndGetTreeView(System.IAsyncResult result) {
            GetTreeViewResponse retVal = ((ISettingsService)(this)).EndGetTreeView(result);
            return retVal.GetTreeViewResult;
        }
        
        private System.IAsyncResult OnBeginGetTreeView(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            // Same positional rule as OnBeginGetResultList, but the flag type here is
            // TreeViewContentFilterFlag. The result-list flag enum cannot stand in for it, even
            // though the array layout is identical.
            System.Guid guid = ((System.Guid)(inValues[1]));
            RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewContentFilterFlag flags = ((RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewContentFilterFlag)(inValues[2]));
            return this.BeginGetTreeView(session, guid, flags, callback, asyncState);
        }
        
        private object[] OnEndGetTreeView(System.IAsyncResult result) {
            RalviVik.WAFServices.DataContracts.FileCabinet.TreeView retVal = this.EndGetTreeView(result);
            object[] objArray = new object[1];
            objArray[0] = retVal;
            return objArray;
        }
        
        private void OnGetTreeViewCompleted(object state) {
            if ((this.GetTreeViewCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTreeViewCompleted(this, new GetTreeViewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTreeViewAsync(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewContentFilterFlag flags) {
            this.GetTreeViewAsync(session, guid, flags, null);
        }
        
        public void GetTreeViewAsync(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewContentFilterFlag flags, object userState) {
            if ((this.onBeginGetTreeViewDelegate == null)) {
                this.onBeginGetTreeViewDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetTreeView);
            }
            if ((this.onEndGetTreeViewDelegate == null)) {
                this.onEndGetTreeViewDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetTreeView);
            }
            if ((this.onGetTreeViewCompletedDelegate == null)) {
                this.onGetTreeViewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTreeViewCompleted);
            }
            // The order session, guid, flags is read positionally by OnBeginGetTreeView.
            base.InvokeAsync(this.onBeginGetTreeViewDelegate, new object[] {
                        session,
                        guid,
                        flags}, this.onEndGetTreeViewDelegate, this.onGetTreeViewCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetTreeViews(GetTreeViewsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTreeViews(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetTreeViews(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewContentFilterFlag flags, System.AsyncCallback callback, object asyncState) {
            GetTreeViewsRequest inValue = new GetTreeViewsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginGetTreeViews(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTreeViewsResponse ISettingsService.EndGetTreeViews(System.IAsyncResult result) {
            return base.Channel.EndGetTreeViews(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.TreeView> EndGetTreeViews(System.IAsyncResult result) {
            GetTreeViewsResponse retVal = ((ISettingsService)(this)).EndGetTreeViews(result);
            return retVal.GetTreeViewsResult;
        }
        
        /// <summary>
        /// The positional layout session, query, flags matches GetTreeViewsAsync. The flag slot
        /// must hold a TreeViewContentFilterFlag.
        /// </summary>
        private System.IAsyncResult OnBeginGetTreeViews(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewQuery query = ((RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewContentFilterFlag flags = ((RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewContentFilterFlag)(inValues[2]));
            return this.BeginGetTreeViews(session, query, flags, callback, asyncState);
        }
        
        private object[] OnEndGetTreeViews(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.TreeView> retVal = this.EndGetTreeViews(result);
            object[] objArray = new object[1];
            objArray[0] = retVal;
            return objArray;
        }
        
        private void OnGetTreeViewsCompleted(object state) {
            if ((this.GetTreeViewsCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTreeViewsCompleted(this, new GetTreeViewsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTreeViewsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewContentFilterFlag flags) {
            this.GetTreeViewsAsync(session, query, flags, null);
        }
        
        public void GetTreeViewsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.TreeViewContentFilterFlag flags, object userState) {
            if ((this.onBeginGetTreeViewsDelegate == null)) {
                this.onBeginGetTreeViewsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetTreeViews);
            }
            if ((this.onEndGetTreeViewsDelegate == null)) {
                this.onEndGetTreeViewsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetTreeViews);
            }
            if ((this.onGetTreeViewsCompletedDelegate == null)) {
                this.onGetTreeViewsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTreeViewsCompleted);
            }
            // Keep this order in step with OnBeginGetTreeViews.
            base.InvokeAsync(this.onBeginGetTreeViewsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndGetTreeViewsDelegate, this.onGetTreeViewsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetInfoDialogHeaders(GetInfoDialogHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInfoDialogHeaders(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetInfoDialogHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogQuery query, System.AsyncCallback callback, object asyncState) {
            // The request carries session and an InfoDialogQuery only. As with the other header
            // operations, no filter flag is sent.
            GetInfoDialogHeadersRequest inValue = new GetInfoDialogHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetInfoDialogHeaders(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInfoDialogHeadersResponse ISettingsService.EndGetInfoDialogHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetInfoDialogHeaders(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogHeader> EndGetInfoDialogHeaders(System.IAsyncResult result) {
            GetInfoDialogHeadersResponse retVal = ((ISettingsService)(this)).EndGetInfoDialogHeaders(result);
            return retVal.GetInfoDialogHeadersResult;
        }
        
        /// <summary>
        /// Slot 0 holds the session and slot 1 the InfoDialogQuery, as packed by
        /// GetInfoDialogHeadersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetInfoDialogHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogQuery query = ((RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogQuery)(inValues[1]));
            return this.BeginGetInfoDialogHeaders(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// The header collection is wrapped at index 0 of a one-element array, which becomes
        /// Results of the completed event.
        /// </summary>
        private object[] OnEndGetInfoDialogHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogHeader> retVal = this.EndGetInfoDialogHeaders(result);
            object[] objArray = new object[1];
            objArray[0] = retVal;
            return objArray;
        }
        
        private void OnGetInfoDialogHeadersCompleted(object state) {
            if ((this.GetInfoDialogHeadersCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetInfoDialogHeadersCompleted(this, new GetInfoDialogHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetInfoDialogHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogQuery query) {
            this.GetInfoDialogHeadersAsync(session, query, null);
        }
        
        public void GetInfoDialogHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogQuery query, object userState) {
            if ((this.onBeginGetInfoDialogHeadersDelegate == null)) {
                this.onBeginGetInfoDialogHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetInfoDialogHeaders);
            }
            if ((this.onEndGetInfoDialogHeadersDelegate == null)) {
                this.onEndGetInfoDialogHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetInfoDialogHeaders);
            }
            if ((this.onGetInfoDialogHeadersCompletedDelegate == null)) {
                this.onGetInfoDialogHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInfoDialogHeadersCompleted);
            }
            // The two-element order session, query must match OnBeginGetInfoDialogHeaders.
            base.InvokeAsync(this.onBeginGetInfoDialogHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetInfoDialogHeadersDelegate, this.onGetInfoDialogHeadersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This forwards the raw request message to the channel unchanged, like the other explicit
        /// ISettingsService members. It is hidden from default IntelliSense for the same reason.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetInfoDialog(GetInfoDialogRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInfoDialog(request, callback, asyncState);
        }
    }
}
#pragma warning restore 1591
