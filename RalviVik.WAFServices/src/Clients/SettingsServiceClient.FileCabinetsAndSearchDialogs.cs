/*
 * Exposes the settings service's file cabinet and search dialog operations as event-based
 * asynchronous calls on top of the WCF ClientBase channel. Each public XxxAsync method packs its
 * arguments into an object array and hands three cached delegates to ClientBase.InvokeAsync. The
 * begin delegate unpacks the array by position, fills a request message and sends it through the
 * explicit ISettingsService implementation to base.Channel. The end delegate finishes the call and
 * returns the unwrapped result in an array, which the completed callback turns into the
 * operation's Completed event. Saves and deletes return no payload and raise plain
 * AsyncCompletedEventArgs.
 */
namespace RalviVik.WAFServices.Clients {
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Collections.ObjectModel;
    using RalviVik.WAFServices.DataContracts.FileCabinet;
    using RalviVik.WAFServices.DataContracts.SettingsService;
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {
        /// <summary>
        /// Explicit implementation, so the class satisfies ISettingsService while the private
        /// EndGetFileCabinets below can keep the same name and parameter list but return only the
        /// collection. It finishes the call on the channel proxy and returns the whole response
        /// message. The Advanced editor-browsable state keeps it out of default IntelliSense
        /// listings.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetFileCabinetsResponse ISettingsService.EndGetFileCabinets(System.IAsyncResult result) {
            return base.Channel.EndGetFileCabinets(result);
        }
        
        /// <summary>
        /// Unwraps GetFileCabinetsResult from the response message. The cast to ISettingsService is
        /// what selects the explicit implementation above; an unqualified call with the same
        /// argument would bind to this method and recurse without end.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.DWFileCabinet> EndGetFileCabinets(System.IAsyncResult result) {
            GetFileCabinetsResponse retVal = ((ISettingsService)(this)).EndGetFileCabinets(result);
            return retVal.GetFileCabinetsResult;
        }
        
        /// <summary>
        /// Runs as InvokeAsync's begin delegate. It reads arguments by position, so the order must
        /// match the array built in GetFileCabinetsAsync: index 0 is session and index 1 is query.
        /// Swapping two non-null values makes these casts throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetFileCabinets(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            FileCabinetQuery query = ((FileCabinetQuery)(inValues[1]));
            return this.BeginGetFileCabinets(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Runs as the end delegate once the channel signals completion. The collection goes into a
        /// one-element array because InvokeAsync carries results as object[]; that array becomes
        /// e.Results for the completed callback. A fault thrown while ending is caught by
        /// InvokeAsync and reported as the completion's Error instead of escaping here.
        /// </summary>
        private object[] OnEndGetFileCabinets(System.IAsyncResult result) {
            ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.DWFileCabinet> retVal = this.EndGetFileCabinets(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Invoked through the SendOrPostCallback, so when a synchronization context such as a UI
        /// thread started the call, the handler runs on that context. With no handler attached, the
        /// result and any error are not passed on. Results, Error, Cancelled and UserState are
        /// copied into the typed event args.
        /// </summary>
        private void OnGetFileCabinetsCompleted(object state) {
            if ((this.GetFileCabinetsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFileCabinetsCompleted(this, new GetFileCabinetsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so every completion from this overload carries a null UserState
        /// and handlers cannot tell overlapping calls apart by it.
        /// </summary>
        public void GetFileCabinetsAsync(ClientServiceSession session, FileCabinetQuery query) {
            this.GetFileCabinetsAsync(session, query, null);
        }
        
        /// <summary>
        /// Each delegate is created only on the first call and kept in its field, so later calls on
        /// the same client reuse the same instances. The method returns at once; the outcome
        /// arrives only through GetFileCabinetsCompleted, and userState is passed back unchanged as
        /// e.UserState.
        /// </summary>
        public void GetFileCabinetsAsync(ClientServiceSession session, FileCabinetQuery query, object userState) {
            if ((this.onBeginGetFileCabinetsDelegate == null)) {
                this.onBeginGetFileCabinetsDelegate = new BeginOperationDelegate(this.OnBeginGetFileCabinets);
            }
            if ((this.onEndGetFileCabinetsDelegate == null)) {
                this.onEndGetFileCabinetsDelegate = new EndOperationDelegate(this.OnEndGetFileCabinets);
            }
            if ((this.onGetFileCabinetsCompletedDelegate == null)) {
                this.onGetFileCabinetsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFileCabinetsCompleted);
            }
            // InvokeAsync calls the begin delegate with this array. On completion it calls the end
            // delegate, then posts the completed callback with the end delegate's array or the
            // caught error.
            base.InvokeAsync(this.onBeginGetFileCabinetsDelegate, new object[] {
                        session,
                        query}, this.onEndGetFileCabinetsDelegate, this.onGetFileCabinetsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards an already built request straight to the channel proxy. The private overload
        /// below assembles that request from separate arguments.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginSaveFileCabinet(SaveFileCabinetRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveFileCabinet(request, callback, asyncState);
        }
        
        /// <summary>
        /// Copies session, settings and flags into a new SaveFileCabinetRequest field by field. A
        /// field not set here is sent with its default value. The cast routes to the explicit
        /// interface method above rather than back into this overload.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveFileCabinet(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.DWFileCabinet settings, SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            SaveFileCabinetRequest inValue = new SaveFileCabinetRequest();
            inValue.session = session;
            inValue.settings = settings;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginSaveFileCabinet(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response message. The private EndSaveFileCabinet below ignores it.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SaveFileCabinetResponse ISettingsService.EndSaveFileCabinet(System.IAsyncResult result) {
            return base.Channel.EndSaveFileCabinet(result);
        }
        
        /// <summary>
        /// Discards the response because the save yields no payload. It still has to run: ending
        /// the operation completes it on the channel and rethrows any fault the service returned.
        /// The interface cast is required because this void method has the same parameter list as
        /// the interface method.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private void EndSaveFileCabinet(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndSaveFileCabinet(result);
        }
        
        /// <summary>
        /// Index order is 0 session, 1 settings and 2 flags, the same order used in
        /// SaveFileCabinetAsync. flags arrives boxed, and the unboxing cast needs exactly
        /// SaveFlags, so a boxed value of any other type in that slot throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginSaveFileCabinet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.FileCabinet.DWFileCabinet settings = ((RalviVik.WAFServices.DataContracts.FileCabinet.DWFileCabinet)(inValues[1]));
            SaveFlags flags = ((SaveFlags)(inValues[2]));
            return this.BeginSaveFileCabinet(session, settings, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null instead of an array because there is nothing to report.
        /// OnSaveFileCabinetCompleted never reads Results.
        /// </summary>
        private object[] OnEndSaveFileCabinet(System.IAsyncResult result) {
            this.EndSaveFileCabinet(result);
            return null;
        }
        
        /// <summary>
        /// Raises the event with plain AsyncCompletedEventArgs. Subscribers learn only the error,
        /// whether the call was cancelled, and the userState it carried. Nothing is raised when no
        /// handler is attached.
        /// </summary>
        private void OnSaveFileCabinetCompleted(object state) {
            if ((this.SaveFileCabinetCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveFileCabinetCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that supplies a null userState.
        /// </summary>
        public void SaveFileCabinetAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.DWFileCabinet settings, SaveFlags flags) {
            this.SaveFileCabinetAsync(session, settings, flags, null);
        }
        
        /// <summary>
        /// Uses the same lazy delegate caching as GetFileCabinetsAsync, with the save's own three
        /// fields. The enum flags is boxed into the argument array at index 2, where
        /// OnBeginSaveFileCabinet expects it.
        /// </summary>
        public void SaveFileCabinetAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.DWFileCabinet settings, SaveFlags flags, object userState) {
            if ((this.onBeginSaveFileCabinetDelegate == null)) {
                this.onBeginSaveFileCabinetDelegate = new BeginOperationDelegate(this.OnBeginSaveFileCabinet);
            }
            if ((this.onEndSaveFileCabinetDelegate == null)) {
                this.onEndSaveFileCabinetDelegate = new EndOperationDelegate(this.OnEndSaveFileCabinet);
            }
            if ((this.onSaveFileCabinetCompletedDelegate == null)) {
                this.onSaveFileCabinetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveFileCabinetCompleted);
            }
            base.InvokeAsync(this.onBeginSaveFileCabinetDelegate, new object[] {
                        session,
                        settings,
                        flags}, this.onEndSaveFileCabinetDelegate, this.onSaveFileCabinetCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the prepared delete request to the channel proxy.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginDeleteFileCabinets(DeleteFileCabinetsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteFileCabinets(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds DeleteFileCabinetsRequest from session, query and flags. The cabinets affected
        /// are described by the FileCabinetQuery sent with the request, not by a list of cabinet
        /// objects built here.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteFileCabinets(ClientServiceSession session, FileCabinetQuery query, DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            DeleteFileCabinetsRequest inValue = new DeleteFileCabinetsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginDeleteFileCabinets(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response message. EndDeleteFileCabinets below discards it.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        DeleteFileCabinetsResponse ISettingsService.EndDeleteFileCabinets(System.IAsyncResult result) {
            return base.Channel.EndDeleteFileCabinets(result);
        }
        
        /// <summary>
        /// The cast is essential: this method shares its parameter list with the interface method,
        /// so an unqualified call would recurse into itself.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private void EndDeleteFileCabinets(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndDeleteFileCabinets(result);
        }
        
        /// <summary>
        /// Unpacks session at 0, query at 1 and flags at 2, matching DeleteFileCabinetsAsync. The
        /// DeleteFlags slot must hold exactly that boxed enum type.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteFileCabinets(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            FileCabinetQuery query = ((FileCabinetQuery)(inValues[1]));
            DeleteFlags flags = ((DeleteFlags)(inValues[2]));
            return this.BeginDeleteFileCabinets(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// A null return tells InvokeAsync there are no results to pass on.
        /// </summary>
        private object[] OnEndDeleteFileCabinets(System.IAsyncResult result) {
            this.EndDeleteFileCabinets(result);
            return null;
        }
        
        /// <summary>
        /// As with saves, only error, cancellation and user state reach subscribers.
        /// </summary>
        private void OnDeleteFileCabinetsCompleted(object state) {
            if ((this.DeleteFileCabinetsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteFileCabinetsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void DeleteFileCabinetsAsync(ClientServiceSession session, FileCabinetQuery query, DeleteFlags flags) {
            this.DeleteFileCabinetsAsync(session, query, flags, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the delete delegates, then starts the call. The method returns
        /// before the service has acted; success or failure is known only when
        /// DeleteFileCabinetsCompleted fires.
        /// </summary>
        public void DeleteFileCabinetsAsync(ClientServiceSession session, FileCabinetQuery query, DeleteFlags flags, object userState) {
            if ((this.onBeginDeleteFileCabinetsDelegate == null)) {
                this.onBeginDeleteFileCabinetsDelegate = new BeginOperationDelegate(this.OnBeginDeleteFileCabinets);
            }
            if ((this.onEndDeleteFileCabinetsDelegate == null)) {
                this.onEndDeleteFileCabinetsDelegate = new EndOperationDelegate(this.OnEndDeleteFileCabinets);
            }
            if ((this.onDeleteFileCabinetsCompletedDelegate == null)) {
                this.onDeleteFileCabinetsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteFileCabinetsCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteFileCabinetsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteFileCabinetsDelegate, this.onDeleteFileCabinetsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the header request to the channel proxy.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetSearchDialogHeaders(GetSearchDialogHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSearchDialogHeaders(request, callback, asyncState);
        }
        
        /// <summary>
        /// The header request carries only session and query. Unlike GetSearchDialogs, no content
        /// filter flags are sent.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetSearchDialogHeaders(ClientServiceSession session, SearchDialogQuery query, System.AsyncCallback callback, object asyncState) {
            GetSearchDialogHeadersRequest inValue = new GetSearchDialogHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetSearchDialogHeaders(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response. The private overload below extracts the header collection from
        /// it.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetSearchDialogHeadersResponse ISettingsService.EndGetSearchDialogHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetSearchDialogHeaders(result);
        }
        
        /// <summary>
        /// Unwraps GetSearchDialogHeadersResult. The interface cast keeps the call from binding
        /// back to this method.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private ObservableCollection<SearchDialogHeader> EndGetSearchDialogHeaders(System.IAsyncResult result) {
            GetSearchDialogHeadersResponse retVal = ((ISettingsService)(this)).EndGetSearchDialogHeaders(result);
            return retVal.GetSearchDialogHeadersResult;
        }
        
        /// <summary>
        /// Indices 0 and 1 must match the order in GetSearchDialogHeadersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetSearchDialogHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            SearchDialogQuery query = ((SearchDialogQuery)(inValues[1]));
            return this.BeginGetSearchDialogHeaders(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the header collection as the single element that
        /// GetSearchDialogHeadersCompletedEventArgs receives through e.Results.
        /// </summary>
        private object[] OnEndGetSearchDialogHeaders(System.IAsyncResult result) {
            ObservableCollection<SearchDialogHeader> retVal = this.EndGetSearchDialogHeaders(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Copies the posted completion state into typed args. It raises nothing when no handler is
        /// subscribed.
        /// </summary>
        private void OnGetSearchDialogHeadersCompleted(object state) {
            if ((this.GetSearchDialogHeadersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSearchDialogHeadersCompleted(this, new GetSearchDialogHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetSearchDialogHeadersAsync(ClientServiceSession session, SearchDialogQuery query) {
            this.GetSearchDialogHeadersAsync(session, query, null);
        }
        
        /// <summary>
        /// Lazily caches the three delegates. Only session and query go into the argument array, so
        /// OnBeginGetSearchDialogHeaders reads two slots.
        /// </summary>
        public void GetSearchDialogHeadersAsync(ClientServiceSession session, SearchDialogQuery query, object userState) {
            if ((this.onBeginGetSearchDialogHeadersDelegate == null)) {
                this.onBeginGetSearchDialogHeadersDelegate = new BeginOperationDelegate(this.OnBeginGetSearchDialogHeaders);
            }
            if ((this.onEndGetSearchDialogHeadersDelegate == null)) {
                this.onEndGetSearchDialogHeadersDelegate = new EndOperationDelegate(this.OnEndGetSearchDialogHeaders);
            }
            if ((this.onGetSearchDialogHeadersCompletedDelegate == null)) {
                this.onGetSearchDialogHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSearchDialogHeadersCompleted);
            }
            base.InvokeAsync(this.onBeginGetSearchDialogHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetSearchDialogHeadersDelegate, this.onGetSearchDialogHeadersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the single-dialog request to the channel proxy.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetSearchDialog(GetSearchDialogRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSearchDialog(request, callback, asyncState);
        }
        
        /// <summary>
        /// Requests one dialog identified by guid. guid and flags are value types, so the request
        /// always holds real values for them, while session may be null.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetSearchDialog(ClientServiceSession session, System.Guid guid, SearchDialogContentFilterFlag flags, System.AsyncCallback callback, object asyncState) {
            GetSearchDialogRequest inValue = new GetSearchDialogRequest();
            inValue.session = session;
            inValue.guid = guid;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginGetSearchDialog(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response. The private overload below extracts the SearchDialog from it.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetSearchDialogResponse ISettingsService.EndGetSearchDialog(System.IAsyncResult result) {
            return base.Channel.EndGetSearchDialog(result);
        }
        
        /// <summary>
        /// Returns a single SearchDialog rather than a collection. The interface cast is again what
        /// prevents self-recursion.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private SearchDialog EndGetSearchDialog(System.IAsyncResult result) {
            GetSearchDialogResponse retVal = ((ISettingsService)(this)).EndGetSearchDialog(result);
            return retVal.GetSearchDialogResult;
        }
        
        /// <summary>
        /// The Guid at index 1 is unboxed, so the slot must hold a boxed System.Guid; a null there
        /// would make the unboxing cast throw NullReferenceException. GetSearchDialogAsync takes a
        /// non-nullable Guid, so the slot it fills is never null.
        /// </summary>
        private System.IAsyncResult OnBeginGetSearchDialog(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            System.Guid guid = ((System.Guid)(inValues[1]));
            SearchDialogContentFilterFlag flags = ((SearchDialogContentFilterFlag)(inValues[2]));
            return this.BeginGetSearchDialog(session, guid, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the one dialog into a one-element array for the completion args.
        /// </summary>
        private object[] OnEndGetSearchDialog(System.IAsyncResult result) {
            SearchDialog retVal = this.EndGetSearchDialog(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GetSearchDialogCompletedEventArgs from e.Results and the remaining completion
        /// fields, only when a handler is attached.
        /// </summary>
        private void OnGetSearchDialogCompleted(object state) {
            if ((this.GetSearchDialogCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSearchDialogCompleted(this, new GetSearchDialogCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetSearchDialogAsync(ClientServiceSession session, System.Guid guid, SearchDialogContentFilterFlag flags) {
            this.GetSearchDialogAsync(session, guid, flags, null);
        }
        
        /// <summary>
        /// Caches the delegates on first use. It places session, guid and flags at indices 0, 1 and
        /// 2, the order OnBeginGetSearchDialog reads.
        /// </summary>
        public void GetSearchDialogAsync(ClientServiceSession session, System.Guid guid, SearchDialogContentFilterFlag flags, object userState) {
            if ((this.onBeginGetSearchDialogDelegate == null)) {
                this.onBeginGetSearchDialogDelegate = new BeginOperationDelegate(this.OnBeginGetSearchDialog);
            }
            if ((this.onEndGetSearchDialogDelegate == null)) {
                this.onEndGetSearchDialogDelegate = new EndOperationDelegate(this.OnEndGetSearchDialog);
            }
            if ((this.onGetSearchDialogCompletedDelegate == null)) {
                this.onGetSearchDialogCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSearchDialogCompleted);
            }
            base.InvokeAsync(this.onBeginGetSearchDialogDelegate, new object[] {
                        session,
                        guid,
                        flags}, this.onEndGetSearchDialogDelegate, this.onGetSearchDialogCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the multi-dialog request to the channel proxy.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetSearchDialogs(GetSearchDialogsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSearchDialogs(request, callback, asyncState);
        }
        
        /// <summary>
        /// Unlike the headers request, this one sends both the query and content filter flags.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetSearchDialogs(ClientServiceSession session, SearchDialogQuery query, SearchDialogContentFilterFlag flags, System.AsyncCallback callback, object asyncState) {
            GetSearchDialogsRequest inValue = new GetSearchDialogsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginGetSearchDialogs(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response message.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetSearchDialogsResponse ISettingsService.EndGetSearchDialogs(System.IAsyncResult result) {
            return base.Channel.EndGetSearchDialogs(result);
        }
        
        /// <summary>
        /// Unwraps GetSearchDialogsResult. The cast selects the interface method with the same
        /// parameter list.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private ObservableCollection<SearchDialog> EndGetSearchDialogs(System.IAsyncResult result) {
            GetSearchDialogsResponse retVal = ((ISettingsService)(this)).EndGetSearchDialogs(result);
            return retVal.GetSearchDialogsResult;
        }
        
        /// <summary>
        /// Reads session, query and flags from indices 0, 1 and 2. The flags slot must unbox to
        /// exactly SearchDialogContentFilterFlag.
        /// </summary>
        private System.IAsyncResult OnBeginGetSearchDialogs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            SearchDialogQuery query = ((SearchDialogQuery)(inValues[1]));
            SearchDialogContentFilterFlag flags = ((SearchDialogContentFilterFlag)(inValues[2]));
            return this.BeginGetSearchDialogs(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the dialog collection as the single entry of e.Results.
        /// </summary>
        private object[] OnEndGetSearchDialogs(System.IAsyncResult result) {
            ObservableCollection<SearchDialog> retVal = this.EndGetSearchDialogs(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Turns the posted state into GetSearchDialogsCompletedEventArgs when a handler is
        /// present.
        /// </summary>
        private void OnGetSearchDialogsCompleted(object state) {
            if ((this.GetSearchDialogsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSearchDialogsCompleted(this, new GetSearchDialogsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetSearchDialogsAsync(ClientServiceSession session, SearchDialogQuery query, SearchDialogContentFilterFlag flags) {
            this.GetSearchDialogsAsync(session, query, flags, null);
        }
        
        /// <summary>
        /// Lazily creates and reuses the three delegates. The argument order in the array is the
        /// contract with OnBeginGetSearchDialogs.
        /// </summary>
        public void GetSearchDialogsAsync(ClientServiceSession session, SearchDialogQuery query, SearchDialogContentFilterFlag flags, object userState) {
            if ((this.onBeginGetSearchDialogsDelegate == null)) {
                this.onBeginGetSearchDialogsDelegate = new BeginOperationDelegate(this.OnBeginGetSearchDialogs);
            }
            if ((this.onEndGetSearchDialogsDelegate == null)) {
                this.onEndGetSearchDialogsDelegate = new EndOperationDelegate(this.OnEndGetSearchDialogs);
            }
            if ((this.onGetSearchDialogsCompletedDelegate == null)) {
                this.onGetSearchDialogsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSearchDialogsCompleted);
            }
            base.InvokeAsync(this.onBeginGetSearchDialogsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndGetSearchDialogsDelegate, this.onGetSearchDialogsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the prepared save request for a search dialog to the channel proxy.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginSaveSearchDialog(SaveSearchDialogRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveSearchDialog(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills SaveSearchDialogRequest from session, the dialog to store and flags. It uses the
        /// same SaveFlags type as the file cabinet save.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveSearchDialog(ClientServiceSession session, SearchDialog settings, SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            SaveSearchDialogRequest inValue = new SaveSearchDialogRequest();
            inValue.session = session;
            inValue.settings = settings;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginSaveSearchDialog(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response message, which the private overload below discards.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SaveSearchDialogResponse ISettingsService.EndSaveSearchDialog(System.IAsyncResult result) {
            return base.Channel.EndSaveSearchDialog(result);
        }
        
        /// <summary>
        /// Ends the save only to complete the operation and surface any fault. The interface cast
        /// avoids recursion into this same-signature method.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private void EndSaveSearchDialog(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndSaveSearchDialog(result);
        }
        
        /// <summary>
        /// Slot order 0 session, 1 settings, 2 flags must match the array given to InvokeAsync for
        /// this operation.
        /// </summary>
        private System.IAsyncResult OnBeginSaveSearchDialog(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            SearchDialog settings = ((SearchDialog)(inValues[1]));
            SaveFlags flags = ((SaveFlags)(inValues[2]));
            return this.BeginSaveSearchDialog(session, settings, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the save carries no results.
        /// </summary>
        private object[] OnEndSaveSearchDialog(System.IAsyncResult result) {
            this.EndSaveSearchDialog(result);
            return null;
        }
        
        /// <summary>
        /// Raises SaveSearchDialogCompleted with plain AsyncCompletedEventArgs, carrying only
        /// error, cancellation and user state.
        /// </summary>
        private void OnSaveSearchDialogCompleted(object state) {
            if ((this.SaveSearchDialogCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveSearchDialogCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the four-argument overload with a null userState, so completions from this
        /// call report a null UserState.
        /// </summary>
        public void SaveSearchDialogAsync(ClientServiceSession session, SearchDialog settings, SaveFlags flags) {
            this.SaveSearchDialogAsync(session, settings, flags, null);
        }
    }
}
