namespace RalviVik.WAFServices.Clients {
    using RalviVik.WAFServices.DataContracts.FileCabinet;
    using RalviVik.WAFServices.DataContracts.SettingsService;
    using System.Collections.ObjectModel;
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {
        public void SaveSearchDialogAsync(ClientServiceSession session, SearchDialog settings, SaveFlags flags, object userState) {
            // The three delegates are created on first use and cached on the instance, so later
            // calls reuse them instead of allocating new ones each time.
            if ((this.onBeginSaveSearchDialogDelegate == null)) {
                this.onBeginSaveSearchDialogDelegate = new BeginOperationDelegate(this.OnBeginSaveSearchDialog);
            }
            if ((this.onEndSaveSearchDialogDelegate == null)) {
                this.onEndSaveSearchDialogDelegate = new EndOperationDelegate(this.OnEndSaveSearchDialog);
            }
            if ((this.onSaveSearchDialogCompletedDelegate == null)) {
                this.onSaveSearchDialogCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveSearchDialogCompleted);
            }
            // The array order session, settings, flags is a contract with the begin delegate,
            // which reads the values back by index. Any exception raised while ending the call is
            // not thrown here; InvokeAsync captures it and hands it to the completed event as
            // Error.
            base.InvokeAsync(this.onBeginSaveSearchDialogDelegate, new object[] {
                        session,
                        settings,
                        flags}, this.onEndSaveSearchDialogDelegate, this.onSaveSearchDialogCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Advanced hides these members from default IntelliSense listings. They remain callable,
        /// and the event-based methods below are the ones meant for normal use.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginDeleteSearchDialogs(DeleteSearchDialogsRequest request, System.AsyncCallback callback, object asyncState) {
            // The request message is forwarded unchanged. Serialization and transport happen in
            // the channel that ClientBase exposes as Channel.
            return base.Channel.BeginDeleteSearchDialogs(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteSearchDialogs(ClientServiceSession session, SearchDialogQuery query, DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            // The loose arguments are wrapped into the request message the contract expects. The
            // field names must match the request type's members, since that type defines the wire
            // shape.
            DeleteSearchDialogsRequest inValue = new DeleteSearchDialogsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            // Explicit interface members can be reached only through the interface type, so the
            // cast is what routes this wrapped request to the channel-forwarding implementation.
            return ((ISettingsService)(this)).BeginDeleteSearchDialogs(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteSearchDialogsResponse ISettingsService.EndDeleteSearchDialogs(System.IAsyncResult result) {
            return base.Channel.EndDeleteSearchDialogs(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeleteSearchDialogs(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndDeleteSearchDialogs(result);
        }
        
        private System.IAsyncResult OnBeginDeleteSearchDialogs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The slots are read by position, not by type. Each cast needs the slot to hold
            // exactly the type packed by DeleteSearchDialogsAsync, or the begin step throws before
            // any request is sent.
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            SearchDialogQuery query = ((SearchDialogQuery)(inValues[1]));
            DeleteFlags flags = ((DeleteFlags)(inValues[2]));
            return this.BeginDeleteSearchDialogs(session, query, flags, callback, asyncState);
        }
        
        private object[] OnEndDeleteSearchDialogs(System.IAsyncResult result) {
            this.EndDeleteSearchDialogs(result);
            // This operation has no result, so null is returned. OnDeleteSearchDialogsCompleted
            // builds a plain AsyncCompletedEventArgs and never reads Results, so the null is never
            // touched.
            return null;
        }
        
        private void OnDeleteSearchDialogsCompleted(object state) {
            // When no handler is attached, the outcome is dropped, including any captured error,
            // and the caller gets no other signal.
            if ((this.DeleteSearchDialogsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteSearchDialogsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteSearchDialogsAsync(ClientServiceSession session, SearchDialogQuery query, DeleteFlags flags) {
            this.DeleteSearchDialogsAsync(session, query, flags, null);
        }
        
        public void DeleteSearchDialogsAsync(ClientServiceSession session, SearchDialogQuery query, DeleteFlags flags, object userState) {
            // The begin, end and completed delegates are built once per client and then shared by
            // every DeleteSearchDialogsAsync call on this instance.
            if ((this.onBeginDeleteSearchDialogsDelegate == null)) {
                this.onBeginDeleteSearchDialogsDelegate = new BeginOperationDelegate(this.OnBeginDeleteSearchDialogs);
            }
            if ((this.onEndDeleteSearchDialogsDelegate == null)) {
                this.onEndDeleteSearchDialogsDelegate = new EndOperationDelegate(this.OnEndDeleteSearchDialogs);
            }
            if ((this.onDeleteSearchDialogsCompletedDelegate == null)) {
                this.onDeleteSearchDialogsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteSearchDialogsCompleted);
            }
            // Keep session, query, flags in this order. OnBeginDeleteSearchDialogs reads them back
            // as slots 0, 1 and 2, and a reordering shows up only at run time as an
            // InvalidCastException.
            base.InvokeAsync(this.onBeginDeleteSearchDialogsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteSearchDialogsDelegate, this.onDeleteSearchDialogsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetStoreDialogHeaders(GetStoreDialogHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetStoreDialogHeaders(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetStoreDialogHeaders(ClientServiceSession session, StoreDialogQuery query, System.AsyncCallback callback, object asyncState) {
            GetStoreDialogHeadersRequest inValue = new GetStoreDialogHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetStoreDialogHeaders(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetStoreDialogHeadersResponse ISettingsService.EndGetStoreDialogHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetStoreDialogHeaders(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<StoreDialogHeader> EndGetStoreDialogHeaders(System.IAsyncResult result) {
            // The response message is unwrapped so callers receive only the header collection
            // rather than the wrapper type.
            GetStoreDialogHeadersResponse retVal = ((ISettingsService)(this)).EndGetStoreDialogHeaders(result);
            return retVal.GetStoreDialogHeadersResult;
        }
        
        private System.IAsyncResult OnBeginGetStoreDialogHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            StoreDialogQuery query = ((StoreDialogQuery)(inValues[1]));
            return this.BeginGetStoreDialogHeaders(session, query, callback, asyncState);
        }
        
        private object[] OnEndGetStoreDialogHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<StoreDialogHeader> retVal = this.EndGetStoreDialogHeaders(result);
            // The result goes into a one-element array, which
            // GetStoreDialogHeadersCompletedEventArgs receives as e.Results. Adding or reordering
            // elements changes what that class sees.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// ClientBase invokes this through the SendOrPostCallback. It therefore runs on the
        /// synchronization context that was current when GetStoreDialogHeadersAsync started, not on
        /// the thread that received the reply.
        /// </summary>
        private void OnGetStoreDialogHeadersCompleted(object state) {
            if ((this.GetStoreDialogHeadersCompleted != null)) {
                // The state is always the InvokeAsyncCompletedEventArgs built by ClientBase.
                // Error, Cancelled and UserState are copied across so handlers can correlate and
                // check the call.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetStoreDialogHeadersCompleted(this, new GetStoreDialogHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes null as userState. Its completion carries a null UserState, so
        /// concurrent calls started this way cannot be told apart in the handler.
        /// </summary>
        public void GetStoreDialogHeadersAsync(ClientServiceSession session, StoreDialogQuery query) {
            this.GetStoreDialogHeadersAsync(session, query, null);
        }
        
        public void GetStoreDialogHeadersAsync(ClientServiceSession session, StoreDialogQuery query, object userState) {
            if ((this.onBeginGetStoreDialogHeadersDelegate == null)) {
                this.onBeginGetStoreDialogHeadersDelegate = new BeginOperationDelegate(this.OnBeginGetStoreDialogHeaders);
            }
            if ((this.onEndGetStoreDialogHeadersDelegate == null)) {
                this.onEndGetStoreDialogHeadersDelegate = new EndOperationDelegate(this.OnEndGetStoreDialogHeaders);
            }
            if ((this.onGetStoreDialogHeadersCompletedDelegate == null)) {
                this.onGetStoreDialogHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStoreDialogHeadersCompleted);
            }
            base.InvokeAsync(this.onBeginGetStoreDialogHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetStoreDialogHeadersDelegate, this.onGetStoreDialogHeadersCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetStoreDialog(GetStoreDialogRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetStoreDialog(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetStoreDialog(ClientServiceSession session, System.Guid guid, StoreDialogContentFilterFlag flags, System.AsyncCallback callback, object asyncState) {
            // Guid and flags are copied into the request as given. Which dialog is returned and
            // how much of its content is included is decided by the service from these values.
            GetStoreDialogRequest inValue = new GetStoreDialogRequest();
            inValue.session = session;
            inValue.guid = guid;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginGetStoreDialog(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetStoreDialogResponse ISettingsService.EndGetStoreDialog(System.IAsyncResult result) {
            return base.Channel.EndGetStoreDialog(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private StoreDialog EndGetStoreDialog(System.IAsyncResult result) {
            // Only GetStoreDialogResult is passed on. The wrapper response is not kept after this
            // point.
            GetStoreDialogResponse retVal = ((ISettingsService)(this)).EndGetStoreDialog(result);
            return retVal.GetStoreDialogResult;
        }
        
        private System.IAsyncResult OnBeginGetStoreDialog(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            // Slot 1 is unboxed to a Guid. A null or differently typed value there throws rather
            // than producing an empty Guid.
            System.Guid guid = ((System.Guid)(inValues[1]));
            StoreDialogContentFilterFlag flags = ((StoreDialogContentFilterFlag)(inValues[2]));
            return this.BeginGetStoreDialog(session, guid, flags, callback, asyncState);
        }
        
        private object[] OnEndGetStoreDialog(System.IAsyncResult result) {
            StoreDialog retVal = this.EndGetStoreDialog(result);
            // As with the headers call, the single StoreDialog occupies slot 0 of the results
            // handed to GetStoreDialogCompletedEventArgs.
            return new object[] {
                    retVal};
        }
        
        private void OnGetStoreDialogCompleted(object state) {
            if ((this.GetStoreDialogCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetStoreDialogCompleted(this, new GetStoreDialogCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetStoreDialogAsync(ClientServiceSession session, System.Guid guid, StoreDialogContentFilterFlag flags) {
            this.GetStoreDialogAsync(session, guid, flags, null);
        }
        
        /// <summary>
        /// userState travels with the call and comes back unchanged in the event's UserState. It is
        /// the caller's only handle for matching replies to requests.
        /// </summary>
        public void GetStoreDialogAsync(ClientServiceSession session, System.Guid guid, StoreDialogContentFilterFlag flags, object userState) {
            if ((this.onBeginGetStoreDialogDelegate == null)) {
                this.onBeginGetStoreDialogDelegate = new BeginOperationDelegate(this.OnBeginGetStoreDialog);
            }
            if ((this.onEndGetStoreDialogDelegate == null)) {
                this.onEndGetStoreDialogDelegate = new EndOperationDelegate(this.OnEndGetStoreDialog);
            }
            if ((this.onGetStoreDialogCompletedDelegate == null)) {
                this.onGetStoreDialogCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStoreDialogCompleted);
            }
            base.InvokeAsync(this.onBeginGetStoreDialogDelegate, new object[] {
                        session,
                        guid,
                        flags}, this.onEndGetStoreDialogDelegate, this.onGetStoreDialogCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetStoreDialogs(GetStoreDialogsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetStoreDialogs(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetStoreDialogs(ClientServiceSession session, StoreDialogQuery query, StoreDialogContentFilterFlag flags, System.AsyncCallback callback, object asyncState) {
            // The query and content flags are sent together, so the service both selects and trims
            // the dialogs in one round trip.
            GetStoreDialogsRequest inValue = new GetStoreDialogsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginGetStoreDialogs(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetStoreDialogsResponse ISettingsService.EndGetStoreDialogs(System.IAsyncResult result) {
            return base.Channel.EndGetStoreDialogs(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<StoreDialog> EndGetStoreDialogs(System.IAsyncResult result) {
            // The collection is taken from the response wrapper as is and returned to
            // OnEndGetStoreDialogs.
            GetStoreDialogsResponse retVal = ((ISettingsService)(this)).EndGetStoreDialogs(result);
            return retVal.GetStoreDialogsResult;
        }
        
        private System.IAsyncResult OnBeginGetStoreDialogs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            StoreDialogQuery query = ((StoreDialogQuery)(inValues[1]));
            StoreDialogContentFilterFlag flags = ((StoreDialogContentFilterFlag)(inValues[2]));
            return this.BeginGetStoreDialogs(session, query, flags, callback, asyncState);
        }
        
        private object[] OnEndGetStoreDialogs(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<StoreDialog> retVal = this.EndGetStoreDialogs(result);
            // The collection is the only element of the results array that
            // GetStoreDialogsCompletedEventArgs receives.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Like the other completed handlers, this runs on the captured context and forwards
        /// Results together with Error, so handlers must check Error before reading the result.
        /// </summary>
        private void OnGetStoreDialogsCompleted(object state) {
            if ((this.GetStoreDialogsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetStoreDialogsCompleted(this, new GetStoreDialogsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetStoreDialogsAsync(ClientServiceSession session, StoreDialogQuery query, StoreDialogContentFilterFlag flags) {
            this.GetStoreDialogsAsync(session, query, flags, null);
        }
        
        public void GetStoreDialogsAsync(ClientServiceSession session, StoreDialogQuery query, StoreDialogContentFilterFlag flags, object userState) {
            if ((this.onBeginGetStoreDialogsDelegate == null)) {
                this.onBeginGetStoreDialogsDelegate = new BeginOperationDelegate(this.OnBeginGetStoreDialogs);
            }
            if ((this.onEndGetStoreDialogsDelegate == null)) {
                this.onEndGetStoreDialogsDelegate = new EndOperationDelegate(this.OnEndGetStoreDialogs);
            }
            if ((this.onGetStoreDialogsCompletedDelegate == null)) {
                this.onGetStoreDialogsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStoreDialogsCompleted);
            }
            base.InvokeAsync(this.onBeginGetStoreDialogsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndGetStoreDialogsDelegate, this.onGetStoreDialogsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginSaveStoreDialog(SaveStoreDialogRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveStoreDialog(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveStoreDialog(ClientServiceSession session, StoreDialog settings, SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            SaveStoreDialogRequest inValue = new SaveStoreDialogRequest();
            inValue.session = session;
            inValue.settings = settings;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginSaveStoreDialog(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveStoreDialogResponse ISettingsService.EndSaveStoreDialog(System.IAsyncResult result) {
            return base.Channel.EndSaveStoreDialog(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveStoreDialog(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndSaveStoreDialog(result);
        }
        
        /// <summary>
        /// Slot 1 must hold a StoreDialog, because SaveStoreDialogAsync places the settings there.
        /// </summary>
        private System.IAsyncResult OnBeginSaveStoreDialog(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            StoreDialog settings = ((StoreDialog)(inValues[1]));
            SaveFlags flags = ((SaveFlags)(inValues[2]));
            return this.BeginSaveStoreDialog(session, settings, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Save returns nothing, so null is returned here. The completed handler uses plain
        /// AsyncCompletedEventArgs, which has no Results to fill.
        /// </summary>
        private object[] OnEndSaveStoreDialog(System.IAsyncResult result) {
            this.EndSaveStoreDialog(result);
            return null;
        }
        
        /// <summary>
        /// Only error, cancellation and user state reach subscribers, because a save yields no
        /// value.
        /// </summary>
        private void OnSaveStoreDialogCompleted(object state) {
            if ((this.SaveStoreDialogCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveStoreDialogCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveStoreDialogAsync(ClientServiceSession session, StoreDialog settings, SaveFlags flags) {
            this.SaveStoreDialogAsync(session, settings, flags, null);
        }
        
        /// <summary>
        /// The argument order session, settings, flags must match the indices read in
        /// OnBeginSaveStoreDialog.
        /// </summary>
        public void SaveStoreDialogAsync(ClientServiceSession session, StoreDialog settings, SaveFlags flags, object userState) {
            if ((this.onBeginSaveStoreDialogDelegate == null)) {
                this.onBeginSaveStoreDialogDelegate = new BeginOperationDelegate(this.OnBeginSaveStoreDialog);
            }
            if ((this.onEndSaveStoreDialogDelegate == null)) {
                this.onEndSaveStoreDialogDelegate = new EndOperationDelegate(this.OnEndSaveStoreDialog);
            }
            if ((this.onSaveStoreDialogCompletedDelegate == null)) {
                this.onSaveStoreDialogCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveStoreDialogCompleted);
            }
            base.InvokeAsync(this.onBeginSaveStoreDialogDelegate, new object[] {
                        session,
                        settings,
                        flags}, this.onEndSaveStoreDialogDelegate, this.onSaveStoreDialogCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginDeleteStoreDialogs(DeleteStoreDialogsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteStoreDialogs(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteStoreDialogs(ClientServiceSession session, StoreDialogQuery query, DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            DeleteStoreDialogsRequest inValue = new DeleteStoreDialogsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginDeleteStoreDialogs(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteStoreDialogsResponse ISettingsService.EndDeleteStoreDialogs(System.IAsyncResult result) {
            return base.Channel.EndDeleteStoreDialogs(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeleteStoreDialogs(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndDeleteStoreDialogs(result);
        }
        
        /// <summary>
        /// The casts mirror the packing order in DeleteStoreDialogsAsync: session at 0, query at 1,
        /// flags at 2.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteStoreDialogs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            StoreDialogQuery query = ((StoreDialogQuery)(inValues[1]));
            DeleteFlags flags = ((DeleteFlags)(inValues[2]));
            return this.BeginDeleteStoreDialogs(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// The delete yields no value, so null is returned and never read by
        /// OnDeleteStoreDialogsCompleted.
        /// </summary>
        private object[] OnEndDeleteStoreDialogs(System.IAsyncResult result) {
            this.EndDeleteStoreDialogs(result);
            return null;
        }
        
        private void OnDeleteStoreDialogsCompleted(object state) {
            if ((this.DeleteStoreDialogsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteStoreDialogsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteStoreDialogsAsync(ClientServiceSession session, StoreDialogQuery query, DeleteFlags flags) {
            this.DeleteStoreDialogsAsync(session, query, flags, null);
        }
        
        /// <summary>
        /// The delegates are cached per instance, so repeated deletes share the same begin, end and
        /// completed callbacks.
        /// </summary>
        public void DeleteStoreDialogsAsync(ClientServiceSession session, StoreDialogQuery query, DeleteFlags flags, object userState) {
            if ((this.onBeginDeleteStoreDialogsDelegate == null)) {
                this.onBeginDeleteStoreDialogsDelegate = new BeginOperationDelegate(this.OnBeginDeleteStoreDialogs);
            }
            if ((this.onEndDeleteStoreDialogsDelegate == null)) {
                this.onEndDeleteStoreDialogsDelegate = new EndOperationDelegate(this.OnEndDeleteStoreDialogs);
            }
            if ((this.onDeleteStoreDialogsCompletedDelegate == null)) {
                this.onDeleteStoreDialogsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteStoreDialogsCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteStoreDialogsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteStoreDialogsDelegate, this.onDeleteStoreDialogsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetResultListHeaders(GetResultListHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetResultListHeaders(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetResultListHeaders(ClientServiceSession session, ResultListQuery query, System.AsyncCallback callback, object asyncState) {
            // Only session and query are sent. Unlike the store dialog list calls, this request
            // has no flags member.
            GetResultListHeadersRequest inValue = new GetResultListHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetResultListHeaders(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResultListHeadersResponse ISettingsService.EndGetResultListHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetResultListHeaders(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<ResultListHeader> EndGetResultListHeaders(System.IAsyncResult result) {
            // The response is unwrapped to its header collection, which is the only value the
            // private End method exposes.
            GetResultListHeadersResponse retVal = ((ISettingsService)(this)).EndGetResultListHeaders(result);
            return retVal.GetResultListHeadersResult;
        }
    }
}
