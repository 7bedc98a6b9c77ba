#pragma warning disable 1591

namespace RalviVik.WAFServices.Clients {
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {
        /// <summary>
        /// Builds the GetWAFSettings request message from the bare session and starts the call
        /// through the explicit interface method. Callers supply only the session, while the
        /// channel receives the message type. The IAsyncResult returned here is the one the
        /// matching End method later needs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetWAFSettings(ClientServiceSession session, System.AsyncCallback callback, object asyncState) {
            GetWAFSettingsRequest inValue = new GetWAFSettingsRequest();
            inValue.session = session;
            // The cast to ISettingsService is required to reach the explicitly implemented Begin
            // method that takes the request message, because this private overload shares its
            // name.
            return ((ISettingsService)(this)).BeginGetWAFSettings(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call started by the matching Begin method and returns the whole
        /// response message. A fault or communication failure reported by the channel is thrown
        /// from this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWAFSettingsResponse ISettingsService.EndGetWAFSettings(System.IAsyncResult result) {
            return base.Channel.EndGetWAFSettings(result);
        }
        
        /// <summary>
        /// Strips the response wrapper so the rest of the async pipeline handles only the
        /// WAFSettingsType payload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private RalviVik.WAFServices.DataContracts.WAF.WAFSettingsType EndGetWAFSettings(System.IAsyncResult result) {
            GetWAFSettingsResponse retVal = ((ISettingsService)(this)).EndGetWAFSettings(result);
            return retVal.GetWAFSettingsResult;
        }
        
        /// <summary>
        /// Begin delegate that InvokeAsync calls with the array built in GetWAFSettingsAsync. Index
        /// 0 must hold the session; changing the order or length of that array makes this cast fail
        /// or pick up the wrong value.
        /// </summary>
        private System.IAsyncResult OnBeginGetWAFSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            return this.BeginGetWAFSettings(session, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate for InvokeAsync. The one-element array it returns becomes e.Results in the
        /// completion callback, so the settings object is found at index 0 there.
        /// </summary>
        private object[] OnEndGetWAFSettings(System.IAsyncResult result) {
            RalviVik.WAFServices.DataContracts.WAF.WAFSettingsType retVal = this.EndGetWAFSettings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that InvokeAsync posts to the SynchronizationContext current when
        /// the call started, such as a UI thread. If nothing is subscribed to
        /// GetWAFSettingsCompleted, the result and any error are dropped without notice.
        /// </summary>
        private void OnGetWAFSettingsCompleted(object state) {
            if ((this.GetWAFSettingsCompleted != null)) {
                // InvokeAsync passes its InvokeAsyncCompletedEventArgs as the state object. It
                // carries the results array, any exception caught from the Begin or End step, the
                // cancelled flag and the caller's userState.
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWAFSettingsCompleted(this, new GetWAFSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState; with it, handlers cannot tell overlapping GetWAFSettings
        /// completions apart by e.UserState.
        /// </summary>
        public void GetWAFSettingsAsync(ClientServiceSession session) {
            this.GetWAFSettingsAsync(session, null);
        }
        
        /// <summary>
        /// Returns as soon as the call is queued; the outcome, including any error, arrives only
        /// through the GetWAFSettingsCompleted event.
        /// </summary>
        public void GetWAFSettingsAsync(ClientServiceSession session, object userState) {
            // The three delegates are created on the first call and reused by every later call
            // instead of being allocated per request.
            if ((this.onBeginGetWAFSettingsDelegate == null)) {
                this.onBeginGetWAFSettingsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetWAFSettings);
            }
            if ((this.onEndGetWAFSettingsDelegate == null)) {
                this.onEndGetWAFSettingsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetWAFSettings);
            }
            if ((this.onGetWAFSettingsCompletedDelegate == null)) {
                this.onGetWAFSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWAFSettingsCompleted);
            }
            // The order of the argument array, here just the session, is what
            // OnBeginGetWAFSettings reads back by position.
            base.InvokeAsync(this.onBeginGetWAFSettingsDelegate, new object[] {
                        session}, this.onEndGetWAFSettingsDelegate, this.onGetWAFSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes the request message straight to the channel, which performs the actual service
        /// call for the header query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetWebInstanceHeaders(GetWebInstanceHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWebInstanceHeaders(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps session and query into one request message. For example,
        /// GetWebInstanceHeadersAsync(s, q) builds {s, q}, and OnBeginGetWebInstanceHeaders reads s
        /// from index 0 and q from index 1. This method then sets inValue.session to s and
        /// inValue.query to q before starting the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetWebInstanceHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query, System.AsyncCallback callback, object asyncState) {
            GetWebInstanceHeadersRequest inValue = new GetWebInstanceHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetWebInstanceHeaders(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the channel call. When this runs under InvokeAsync, an exception thrown here is
        /// caught and delivered as e.Error instead of reaching the original caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWebInstanceHeadersResponse ISettingsService.EndGetWebInstanceHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetWebInstanceHeaders(result);
        }
        
        /// <summary>
        /// Returns only the WebInstanceHeader collection from the response, which
        /// OnEndGetWebInstanceHeaders then places into the results array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebInstanceHeader> EndGetWebInstanceHeaders(System.IAsyncResult result) {
            GetWebInstanceHeadersResponse retVal = ((ISettingsService)(this)).EndGetWebInstanceHeaders(result);
            return retVal.GetWebInstanceHeadersResult;
        }
        
        /// <summary>
        /// Reads the session from index 0 and the query from index 1. Both casts depend on the
        /// two-element array built in GetWebInstanceHeadersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetWebInstanceHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query = ((RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery)(inValues[1]));
            return this.BeginGetWebInstanceHeaders(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the header collection into a one-element array, so the completed event args are
        /// built with it at index 0 of e.Results.
        /// </summary>
        private object[] OnEndGetWebInstanceHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebInstanceHeader> retVal = this.EndGetWebInstanceHeaders(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the posted InvokeAsyncCompletedEventArgs into the typed header event args.
        /// Nothing is raised when no handler is attached.
        /// </summary>
        private void OnGetWebInstanceHeadersCompleted(object state) {
            if ((this.GetWebInstanceHeadersCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWebInstanceHeadersCompleted(this, new GetWebInstanceHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWebInstanceHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query) {
            this.GetWebInstanceHeadersAsync(session, query, null);
        }
        
        /// <summary>
        /// Caches the three delegates on first use. InvokeAsync then runs the Begin step, the End
        /// step once the channel finishes, and finally the completion callback.
        /// </summary>
        public void GetWebInstanceHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query, object userState) {
            if ((this.onBeginGetWebInstanceHeadersDelegate == null)) {
                this.onBeginGetWebInstanceHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetWebInstanceHeaders);
            }
            if ((this.onEndGetWebInstanceHeadersDelegate == null)) {
                this.onEndGetWebInstanceHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetWebInstanceHeaders);
            }
            if ((this.onGetWebInstanceHeadersCompletedDelegate == null)) {
                this.onGetWebInstanceHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWebInstanceHeadersCompleted);
            }
            // The {session, query} order must stay in step with the indexes read in
            // OnBeginGetWebInstanceHeaders.
            base.InvokeAsync(this.onBeginGetWebInstanceHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetWebInstanceHeadersDelegate, this.onGetWebInstanceHeadersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Hands the full web-instance request to the channel. Only the message and result types
        /// differ from the header operation above.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetWebInstances(GetWebInstancesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWebInstances(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the session and query into a GetWebInstancesRequest and starts the call through
        /// the interface view of this client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetWebInstances(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query, System.AsyncCallback callback, object asyncState) {
            GetWebInstancesRequest inValue = new GetWebInstancesRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetWebInstances(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call for full instances; any failure is thrown from here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWebInstancesResponse ISettingsService.EndGetWebInstances(System.IAsyncResult result) {
            return base.Channel.EndGetWebInstances(result);
        }
        
        /// <summary>
        /// Unwraps the response to the ObservableCollection of WebInstance that the completion
        /// event delivers.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebInstance> EndGetWebInstances(System.IAsyncResult result) {
            GetWebInstancesResponse retVal = ((ISettingsService)(this)).EndGetWebInstances(result);
            return retVal.GetWebInstancesResult;
        }
        
        /// <summary>
        /// Positional unpacking in the same layout GetWebInstancesAsync uses: session at index 0,
        /// query at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetWebInstances(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query = ((RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery)(inValues[1]));
            return this.BeginGetWebInstances(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// The one-element array returned here is what InvokeAsync stores as e.Results for
        /// OnGetWebInstancesCompleted.
        /// </summary>
        private object[] OnEndGetWebInstances(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebInstance> retVal = this.EndGetWebInstances(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetWebInstancesCompleted with the results, error, cancelled flag and user state
        /// taken from the posted args; with no subscriber the outcome is discarded.
        /// </summary>
        private void OnGetWebInstancesCompleted(object state) {
            if ((this.GetWebInstancesCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWebInstancesCompleted(this, new GetWebInstancesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWebInstancesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query) {
            this.GetWebInstancesAsync(session, query, null);
        }
        
        /// <summary>
        /// Starts the full-instance query; the result arrives only through
        /// GetWebInstancesCompleted.
        /// </summary>
        public void GetWebInstancesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query, object userState) {
            if ((this.onBeginGetWebInstancesDelegate == null)) {
                this.onBeginGetWebInstancesDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetWebInstances);
            }
            if ((this.onEndGetWebInstancesDelegate == null)) {
                this.onEndGetWebInstancesDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetWebInstances);
            }
            if ((this.onGetWebInstancesCompletedDelegate == null)) {
                this.onGetWebInstancesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWebInstancesCompleted);
            }
            // Keep this {session, query} array in the order OnBeginGetWebInstances reads it.
            base.InvokeAsync(this.onBeginGetWebInstancesDelegate, new object[] {
                        session,
                        query}, this.onEndGetWebInstancesDelegate, this.onGetWebInstancesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the save request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginSaveWebInstance(SaveWebInstanceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveWebInstance(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the save request from three values: session, the WebInstance to store and the
        /// SaveFlags. The request goes through the interface method so that the channel sees a
        /// single message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveWebInstance(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstance settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            SaveWebInstanceRequest inValue = new SaveWebInstanceRequest();
            inValue.session = session;
            inValue.settings = settings;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginSaveWebInstance(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the save response message. The private End overload below ignores it, but
        /// calling this method is still required to complete the call and surface any failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveWebInstanceResponse ISettingsService.EndSaveWebInstance(System.IAsyncResult result) {
            return base.Channel.EndSaveWebInstance(result);
        }
        
        /// <summary>
        /// Completes the save and discards the response, because no payload is handed back to
        /// callers. A failure still throws from the interface End call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveWebInstance(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndSaveWebInstance(result);
        }
        
        /// <summary>
        /// Unpacks three positional values in the order SaveWebInstanceAsync stores them: session,
        /// settings, flags. The flags value travels as object in the array and is cast back here.
        /// </summary>
        private System.IAsyncResult OnBeginSaveWebInstance(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Web.WebInstance settings = ((RalviVik.WAFServices.DataContracts.Web.WebInstance)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveWebInstance(session, settings, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Returning null marks the save as having no result values, so the completion callback
        /// never reads e.Results.
        /// </summary>
        private object[] OnEndSaveWebInstance(System.IAsyncResult result) {
            this.EndSaveWebInstance(result);
            return null;
        }
        
        /// <summary>
        /// Uses plain AsyncCompletedEventArgs, so handlers see only Error, Cancelled and UserState.
        /// They must check Error to learn whether the save failed.
        /// </summary>
        private void OnSaveWebInstanceCompleted(object state) {
            if ((this.SaveWebInstanceCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveWebInstanceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveWebInstanceAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstance settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveWebInstanceAsync(session, settings, flags, null);
        }
        
        /// <summary>
        /// Queues the save and returns at once; success or failure is reported only through
        /// SaveWebInstanceCompleted.
        /// </summary>
        public void SaveWebInstanceAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstance settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            if ((this.onBeginSaveWebInstanceDelegate == null)) {
                this.onBeginSaveWebInstanceDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginSaveWebInstance);
            }
            if ((this.onEndSaveWebInstanceDelegate == null)) {
                this.onEndSaveWebInstanceDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndSaveWebInstance);
            }
            if ((this.onSaveWebInstanceCompletedDelegate == null)) {
                this.onSaveWebInstanceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveWebInstanceCompleted);
            }
            // The array order session, settings, flags must match the indexes used in
            // OnBeginSaveWebInstance.
            base.InvokeAsync(this.onBeginSaveWebInstanceDelegate, new object[] {
                        session,
                        settings,
                        flags}, this.onEndSaveWebInstanceDelegate, this.onSaveWebInstanceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the delete request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginDeleteWebInstances(DeleteWebInstancesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteWebInstances(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the delete request from the session, a WebInstanceQuery and DeleteFlags. The
        /// instances to remove are chosen by the query rather than by individual objects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteWebInstances(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            DeleteWebInstancesRequest inValue = new DeleteWebInstancesRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginDeleteWebInstances(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the delete on the channel; errors are thrown from here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteWebInstancesResponse ISettingsService.EndDeleteWebInstances(System.IAsyncResult result) {
            return base.Channel.EndDeleteWebInstances(result);
        }
        
        /// <summary>
        /// Finishes the delete and discards the response, because the operation hands no data back
        /// to callers.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeleteWebInstances(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndDeleteWebInstances(result);
        }
        
        /// <summary>
        /// Unpacks the session, query and flags from indexes 0, 1 and 2 of the array built in
        /// DeleteWebInstancesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteWebInstances(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query = ((RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteWebInstances(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// A null return means there are no result values, matching the result-less event args
        /// raised for this operation.
        /// </summary>
        private object[] OnEndDeleteWebInstances(System.IAsyncResult result) {
            this.EndDeleteWebInstances(result);
            return null;
        }
        
        /// <summary>
        /// Raises DeleteWebInstancesCompleted with only error, cancelled and user-state
        /// information. Without a subscriber, a failed delete goes unreported.
        /// </summary>
        private void OnDeleteWebInstancesCompleted(object state) {
            if ((this.DeleteWebInstancesCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteWebInstancesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteWebInstancesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.DeleteWebInstancesAsync(session, query, flags, null);
        }
        
        /// <summary>
        /// Queues the delete; the outcome is known only once DeleteWebInstancesCompleted fires.
        /// </summary>
        public void DeleteWebInstancesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState) {
            if ((this.onBeginDeleteWebInstancesDelegate == null)) {
                this.onBeginDeleteWebInstancesDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginDeleteWebInstances);
            }
            if ((this.onEndDeleteWebInstancesDelegate == null)) {
                this.onEndDeleteWebInstancesDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndDeleteWebInstances);
            }
            if ((this.onDeleteWebInstancesCompletedDelegate == null)) {
                this.onDeleteWebInstancesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteWebInstancesCompleted);
            }
            // Keep the session, query, flags order in step with OnBeginDeleteWebInstances.
            base.InvokeAsync(this.onBeginDeleteWebInstancesDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteWebInstancesDelegate, this.onDeleteWebInstancesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the XML request message to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetWebInstancesAsXML(GetWebInstancesAsXMLRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWebInstancesAsXML(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the session and query in a GetWebInstancesAsXMLRequest. The query is built the
        /// same way as for GetWebInstances, but the result is a collection of strings instead of
        /// WebInstance objects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetWebInstancesAsXML(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query, System.AsyncCallback callback, object asyncState) {
            GetWebInstancesAsXMLRequest inValue = new GetWebInstancesAsXMLRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetWebInstancesAsXML(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and returns the full XML response message; channel errors are
        /// thrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWebInstancesAsXMLResponse ISettingsService.EndGetWebInstancesAsXML(System.IAsyncResult result) {
            return base.Channel.EndGetWebInstancesAsXML(result);
        }
        
        /// <summary>
        /// Extracts the ObservableCollection of strings from the response wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<string> EndGetWebInstancesAsXML(System.IAsyncResult result) {
            GetWebInstancesAsXMLResponse retVal = ((ISettingsService)(this)).EndGetWebInstancesAsXML(result);
            return retVal.GetWebInstancesAsXMLResult;
        }
        
        /// <summary>
        /// Reads the session from index 0 and the query from index 1, as GetWebInstancesAsXMLAsync
        /// stores them.
        /// </summary>
        private System.IAsyncResult OnBeginGetWebInstancesAsXML(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query = ((RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery)(inValues[1]));
            return this.BeginGetWebInstancesAsXML(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Places the string collection at index 0 of the results array that the completion event
        /// args receive.
        /// </summary>
        private object[] OnEndGetWebInstancesAsXML(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<string> retVal = this.EndGetWebInstancesAsXML(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds the typed XML event args from the posted InvokeAsyncCompletedEventArgs; nothing
        /// happens without a handler.
        /// </summary>
        private void OnGetWebInstancesAsXMLCompleted(object state) {
            if ((this.GetWebInstancesAsXMLCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWebInstancesAsXMLCompleted(this, new GetWebInstancesAsXMLCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWebInstancesAsXMLAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query) {
            this.GetWebInstancesAsXMLAsync(session, query, null);
        }
        
        /// <summary>
        /// Caches the delegates on first use and queues the XML query; the result arrives through
        /// GetWebInstancesAsXMLCompleted.
        /// </summary>
        public void GetWebInstancesAsXMLAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query, object userState) {
            if ((this.onBeginGetWebInstancesAsXMLDelegate == null)) {
                this.onBeginGetWebInstancesAsXMLDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetWebInstancesAsXML);
            }
            if ((this.onEndGetWebInstancesAsXMLDelegate == null)) {
                this.onEndGetWebInstancesAsXMLDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetWebInstancesAsXML);
            }
            if ((this.onGetWebInstancesAsXMLCompletedDelegate == null)) {
                this.onGetWebInstancesAsXMLCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWebInstancesAsXMLCompleted);
            }
            // The {session, query} order here is the contract OnBeginGetWebInstancesAsXML reads by
            // index.
            base.InvokeAsync(this.onBeginGetWebInstancesAsXMLDelegate, new object[] {
                        session,
                        query}, this.onEndGetWebInstancesAsXMLDelegate, this.onGetWebInstancesAsXMLCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the document-type request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetDocumentTypes(GetDocumentTypesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDocumentTypes(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the session and a DocumentTypeQuery in a GetDocumentTypesRequest. It follows the
        /// same flow as the web-instance queries, only with organization contract types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetDocumentTypes(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.DocumentTypeQuery query, System.AsyncCallback callback, object asyncState) {
            GetDocumentTypesRequest inValue = new GetDocumentTypesRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetDocumentTypes(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the document-type call; a channel failure is thrown from here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocumentTypesResponse ISettingsService.EndGetDocumentTypes(System.IAsyncResult result) {
            return base.Channel.EndGetDocumentTypes(result);
        }
        
        /// <summary>
        /// Returns just the DocumentType collection carried in the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.DocumentType> EndGetDocumentTypes(System.IAsyncResult result) {
            GetDocumentTypesResponse retVal = ((ISettingsService)(this)).EndGetDocumentTypes(result);
            return retVal.GetDocumentTypesResult;
        }
        
        /// <summary>
        /// Unpacks the session from index 0 and the DocumentTypeQuery from index 1 of the array
        /// built in GetDocumentTypesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetDocumentTypes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Organization.DocumentTypeQuery query = ((RalviVik.WAFServices.DataContracts.Organization.DocumentTypeQuery)(inValues[1]));
            return this.BeginGetDocumentTypes(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the collection in a one-element results array for the completion event.
        /// </summary>
        private object[] OnEndGetDocumentTypes(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.DocumentType> retVal = this.EndGetDocumentTypes(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetDocumentTypesCompleted with the results, error, cancelled flag and user state.
        /// If no handler is attached, the outcome is dropped.
        /// </summary>
        private void OnGetDocumentTypesCompleted(object state) {
            if ((this.GetDocumentTypesCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDocumentTypesCompleted(this, new GetDocumentTypesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDocumentTypesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.DocumentTypeQuery query) {
            this.GetDocumentTypesAsync(session, query, null);
        }
        
        /// <summary>
        /// Queues the document-type query with cached delegates; completion is reported only
        /// through GetDocumentTypesCompleted.
        /// </summary>
        public void GetDocumentTypesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.DocumentTypeQuery query, object userState) {
            if ((this.onBeginGetDocumentTypesDelegate == null)) {
                this.onBeginGetDocumentTypesDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetDocumentTypes);
            }
            if ((this.onEndGetDocumentTypesDelegate == null)) {
                this.onEndGetDocumentTypesDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetDocumentTypes);
            }
            if ((this.onGetDocumentTypesCompletedDelegate == null)) {
                this.onGetDocumentTypesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDocumentTypesCompleted);
            }
            // Keep the {session, query} order in step with OnBeginGetDocumentTypes.
            base.InvokeAsync(this.onBeginGetDocumentTypesDelegate, new object[] {
                        session,
                        query}, this.onEndGetDocumentTypesDelegate, this.onGetDocumentTypesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the global document-type request message to the channel unchanged, like the
        /// other interface Begin methods here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetGlobalDocumentTypes(GetGlobalDocumentTypesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGlobalDocumentTypes(request, callback, asyncState);
        }
    }
}

#pragma warning restore 1591
