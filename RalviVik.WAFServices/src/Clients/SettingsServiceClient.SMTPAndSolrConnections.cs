using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Collections.ObjectModel;
using RalviVik.WAFServices.DataContracts;
namespace RalviVik.WAFServices.Clients {
    /// <summary>
    /// Client class to be used by consumers to the SettingsService service.
    /// <para title="Description">This service supports management of system wide settings.</para>
    /// </summary>
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>, RalviVik.WAFServices.Clients.ISettingsService {
        /// <summary>
        /// ClientBase invokes this through the SendOrPostCallback registered in
        /// GetSMTPConnectionHeadersAsync, passing its own completed args as the state.
        /// </summary>
        private void OnGetSMTPConnectionHeadersCompleted(object state) {
            if ((this.GetSMTPConnectionHeadersCompleted != null)) {
                // The state is the InvokeAsyncCompletedEventArgs that ClientBase builds, so this
                // cast holds for every completion of this operation.
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // Results, error, cancel flag and user state are passed on unchanged into the
                // typed event args.
                this.GetSMTPConnectionHeadersCompleted(this, new GetSMTPConnectionHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Asynchronously get list of SMTPConnection headers
        /// </summary>
        /// <param name="session">The client session</param>
        /// <param name="query">The query describing which set of SMTP connection headers are retrieved.</param>
        public void GetSMTPConnectionHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionQuery query) {
            // The completed handler receives null as UserState for calls made through this
            // overload.
            this.GetSMTPConnectionHeadersAsync(session, query, null);
        }
        /// <summary>
        /// Asynchronously get list of SMTPConnection headers
        /// </summary>
        /// <param name="session">The client session</param>
        /// <param name="query">The query describing which set of SMTP connection headers are retrieved.</param>
        /// <param name = "userState">User supplied state information to associate with this GetSMTPConnectionHeadersAsync request. The state information will be provided "as is" in the call to the GetSMTPConnectionHeadersCompleted event handler.</param>
        public void GetSMTPConnectionHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionQuery query, object userState) {
            // The begin, end and completion delegates are built only once per client instance and
            // then reused.
            if ((this.onBeginGetSMTPConnectionHeadersDelegate == null)) {
                this.onBeginGetSMTPConnectionHeadersDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginGetSMTPConnectionHeaders);
            }
            if ((this.onEndGetSMTPConnectionHeadersDelegate == null)) {
                this.onEndGetSMTPConnectionHeadersDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndGetSMTPConnectionHeaders);
            }
            if ((this.onGetSMTPConnectionHeadersCompletedDelegate == null)) {
                this.onGetSMTPConnectionHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSMTPConnectionHeadersCompleted);
            }
            // The arguments reach OnBeginGetSMTPConnectionHeaders as an untyped array, so their
            // order here must match the indexes it reads. ClientBase posts the completion callback
            // to the synchronization context current at this call, so handlers run on the calling
            // thread when it has one, such as a UI thread.
            base.InvokeAsync(this.onBeginGetSMTPConnectionHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetSMTPConnectionHeadersDelegate, this.onGetSMTPConnectionHeadersCompletedDelegate, userState);
        }
        /// <summary>
        /// EditorBrowsable Advanced hides this member from editor completion by default; callers
        /// are expected to use the Async methods instead.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetSMTPConnections(RalviVik.WAFServices.Clients.GetSMTPConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
            // This forwards straight to the channel proxy, which is where the request actually
            // leaves the client.
            return base.Channel.BeginGetSMTPConnections(request, callback, asyncState);
        }
        /// <summary>
        /// This overload takes plain arguments and packs them into the request wrapper the
        /// interface method needs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetSMTPConnections(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionQuery query, System.AsyncCallback callback, object asyncState) {
            // The arguments are wrapped in the request type the channel contract expects; session
            // and query become its members.
            RalviVik.WAFServices.Clients.GetSMTPConnectionsRequest inValue = new RalviVik.WAFServices.Clients.GetSMTPConnectionsRequest();
            inValue.session = session;
            inValue.query = query;
            // Casting to the interface selects the explicit implementation above, and that is the
            // member that sends the request on the channel. Calling the private overload by name
            // would not reach it.
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetSMTPConnections(inValue, callback, asyncState);
        }
        /// <summary>
        /// This receives the whole response wrapper from the channel; the private
        /// EndGetSMTPConnections unwraps it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetSMTPConnectionsResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetSMTPConnections(System.IAsyncResult result) {
            return base.Channel.EndGetSMTPConnections(result);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnection> EndGetSMTPConnections(System.IAsyncResult result) {
            // The cast to the interface is needed to reach the explicit implementation, since the
            // private method has the same name.
            RalviVik.WAFServices.Clients.GetSMTPConnectionsResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetSMTPConnections(result);
            // Only the result member of the response wrapper is handed back, so callers see the
            // collection itself.
            return retVal.GetSMTPConnectionsResult;
        }
        /// <summary>
        /// ClientBase calls this with the array built in GetSMTPConnectionsAsync; index 0 is always
        /// the session.
        /// </summary>
        private System.IAsyncResult OnBeginGetSMTPConnections(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            // Index 1 must match the position of query in the array built by
            // GetSMTPConnectionsAsync. A mismatch shows up only at run time, as an
            // InvalidCastException here.
            RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionQuery query = ((RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionQuery)(inValues[1]));
            return this.BeginGetSMTPConnections(session, query, callback, asyncState);
        }
        /// <summary>
        /// The returned array becomes e.Results for the completed event.
        /// </summary>
        private object[] OnEndGetSMTPConnections(System.IAsyncResult result) {
            // A fault or communication error raised while ending the call propagates out of here.
            // ClientBase catches it and delivers it as Error in the completed event instead of
            // throwing to the caller.
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnection> retVal = this.EndGetSMTPConnections(result);
            // This array reaches the completed callback unchanged as e.Results, with the
            // collection as its only element.
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// If a subscriber is added only after the call has finished, it does not receive this
        /// result.
        /// </summary>
        private void OnGetSMTPConnectionsCompleted(object state) {
            // If no handler is attached when the call finishes, the outcome is dropped without
            // notice, and that includes any Error.
            if ((this.GetSMTPConnectionsCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSMTPConnectionsCompleted(this, new GetSMTPConnectionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Asynchronously get list of SMTPConnections.
        /// </summary>
        /// <param name="session">The client session</param>
        /// <param name="query">The query describing which set of SMTPConnections are retrieved.</param>
        public void GetSMTPConnectionsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionQuery query) {
            // This overload passes a null user state, so a handler cannot tell apart several
            // concurrent calls started through it.
            this.GetSMTPConnectionsAsync(session, query, null);
        }
        /// <summary>
        /// Asynchronously get list of SMTPConnections.
        /// </summary>
        /// <param name="session">The client session</param>
        /// <param name="query">The query describing which set of SMTPConnections are retrieved.</param>
        /// <param name = "userState">User supplied state information to associate with this GetSMTPConnectionsAsync request. The state information will be provided "as is" in the call to the GetSMTPConnectionsCompleted event handler.</param>
        public void GetSMTPConnectionsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionQuery query, object userState) {
            // The three delegates are created on first use and kept in fields, so later calls
            // reuse them instead of allocating new ones each time.
            if ((this.onBeginGetSMTPConnectionsDelegate == null)) {
                this.onBeginGetSMTPConnectionsDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginGetSMTPConnections);
            }
            if ((this.onEndGetSMTPConnectionsDelegate == null)) {
                this.onEndGetSMTPConnectionsDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndGetSMTPConnections);
            }
            if ((this.onGetSMTPConnectionsCompletedDelegate == null)) {
                this.onGetSMTPConnectionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSMTPConnectionsCompleted);
            }
            // The array order is session, then query. OnBeginGetSMTPConnections reads the values
            // by these positions.
            base.InvokeAsync(this.onBeginGetSMTPConnectionsDelegate, new object[] {
                        session,
                        query}, this.onEndGetSMTPConnectionsDelegate, this.onGetSMTPConnectionsCompletedDelegate, userState);
        }
        /// <summary>
        /// This sends the save request on the channel; nothing is validated on the client side
        /// first.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginSaveSMTPConnection(RalviVik.WAFServices.Clients.SaveSMTPConnectionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveSMTPConnection(request, callback, asyncState);
        }
        /// <summary>
        /// The flags are passed through untouched for the service to interpret.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveSMTPConnection(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnection connection, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.SaveSMTPConnectionRequest inValue = new RalviVik.WAFServices.Clients.SaveSMTPConnectionRequest();
            inValue.session = session;
            inValue.connection = connection;
            inValue.flags = flags;
            // The cast selects the explicit interface member that talks to the channel.
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginSaveSMTPConnection(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.SaveSMTPConnectionResponse RalviVik.WAFServices.Clients.ISettingsService.EndSaveSMTPConnection(System.IAsyncResult result) {
            // Faults from the save surface when this End call runs, not when the Begin call is
            // made.
            return base.Channel.EndSaveSMTPConnection(result);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveSMTPConnection(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndSaveSMTPConnection(result);
        }
        /// <summary>
        /// The indexes 0, 1 and 2 must follow the order of the array built in
        /// SaveSMTPConnectionAsync: session, connection, flags.
        /// </summary>
        private System.IAsyncResult OnBeginSaveSMTPConnection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnection connection = ((RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnection)(inValues[1]));
            // Because the array stores flags boxed, the value is unboxed back to SaveFlags here.
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveSMTPConnection(session, connection, flags, callback, asyncState);
        }
        private object[] OnEndSaveSMTPConnection(System.IAsyncResult result) {
            // The call is still ended even though there is no result, so that any fault is raised
            // and ends up as Error in the completed event.
            this.EndSaveSMTPConnection(result);
            // Saving has no result value, so there is no results array. The completed event
            // therefore uses plain AsyncCompletedEventArgs, which carries no Results.
            return null;
        }
        private void OnSaveSMTPConnectionCompleted(object state) {
            // Success is signalled only by Error being null and Cancelled being false, because no
            // result object comes back.
            if ((this.SaveSMTPConnectionCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveSMTPConnectionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Save an SMTPConnection asynchronously.
        /// </summary>
        /// <param name="session">The client session</param>
        /// <param name="connection">The SMTPConnection to be saved.</param>
        /// <param name="flags">Identify properties etc.</param>
        public void SaveSMTPConnectionAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnection connection, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            // A null user state is forwarded, so concurrent saves started through this overload
            // cannot be told apart in the handler.
            this.SaveSMTPConnectionAsync(session, connection, flags, null);
        }
        /// <summary>
        /// Save an SMTPConnection asynchronously.
        /// </summary>
        /// <param name="session">The client session</param>
        /// <param name="connection">The SMTPConnection to be saved.</param>
        /// <param name="flags">Identify properties etc.</param>
        /// <param name = "userState">User supplied state information to associate with this SaveSMTPConnectionAsync request. The state information will be provided "as is" in the call to the SaveSMTPConnectionCompleted event handler.</param>
        public void SaveSMTPConnectionAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnection connection, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            if ((this.onBeginSaveSMTPConnectionDelegate == null)) {
                this.onBeginSaveSMTPConnectionDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginSaveSMTPConnection);
            }
            if ((this.onEndSaveSMTPConnectionDelegate == null)) {
                this.onEndSaveSMTPConnectionDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndSaveSMTPConnection);
            }
            if ((this.onSaveSMTPConnectionCompletedDelegate == null)) {
                this.onSaveSMTPConnectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveSMTPConnectionCompleted);
            }
            // The positions session, connection, flags must stay in step with
            // OnBeginSaveSMTPConnection.
            base.InvokeAsync(this.onBeginSaveSMTPConnectionDelegate, new object[] {
                        session,
                        connection,
                        flags}, this.onEndSaveSMTPConnectionDelegate, this.onSaveSMTPConnectionCompletedDelegate, userState);
        }
        /// <summary>
        /// This forwards to the channel; it is hidden from editor completion in favour of
        /// GetSolrConnectionHeadersAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetSolrConnectionHeaders(RalviVik.WAFServices.Clients.GetSolrConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSolrConnectionHeaders(request, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetSolrConnectionHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionQuery query, System.AsyncCallback callback, object asyncState) {
            // This is the request wrapper for the Solr header query; it has the same shape as the
            // SMTP one.
            RalviVik.WAFServices.Clients.GetSolrConnectionHeadersRequest inValue = new RalviVik.WAFServices.Clients.GetSolrConnectionHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            // The cast to ISettingsService is what reaches the channel-forwarding explicit
            // implementation.
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetSolrConnectionHeaders(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetSolrConnectionHeadersResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetSolrConnectionHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetSolrConnectionHeaders(result);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionHeader> EndGetSolrConnectionHeaders(System.IAsyncResult result) {
            // Errors raised while ending the call leave here and are reported through the
            // completed event's Error.
            RalviVik.WAFServices.Clients.GetSolrConnectionHeadersResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetSolrConnectionHeaders(result);
            return retVal.GetSolrConnectionHeadersResult;
        }
        private System.IAsyncResult OnBeginGetSolrConnectionHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            // Index 1 must be the query, matching the array in GetSolrConnectionHeadersAsync.
            RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionQuery query = ((RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionQuery)(inValues[1]));
            return this.BeginGetSolrConnectionHeaders(session, query, callback, asyncState);
        }
        private object[] OnEndGetSolrConnectionHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionHeader> retVal = this.EndGetSolrConnectionHeaders(result);
            // This single-element array becomes e.Results for
            // GetSolrConnectionHeadersCompletedEventArgs.
            return new object[] {
                    retVal};
        }
        private void OnGetSolrConnectionHeadersCompleted(object state) {
            // If no handler is subscribed, the header list is discarded.
            if ((this.GetSolrConnectionHeadersCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSolrConnectionHeadersCompleted(this, new GetSolrConnectionHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Asynchronously get list of SolrConnection headers
        /// </summary>
        /// <param name="session">The client session</param>
        /// <param name="query">The query describing which set of solr connection headers are retrieved.</param>
        public void GetSolrConnectionHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionQuery query) {
            // The completed handler sees a null UserState for calls made through this overload.
            this.GetSolrConnectionHeadersAsync(session, query, null);
        }
        /// <summary>
        /// Asynchronously get list of SolrConnection headers
        /// </summary>
        /// <param name="session">The client session</param>
        /// <param name="query">The query describing which set of solr connection headers are retrieved.</param>
        /// <param name = "userState">User supplied state information to associate with this GetSolrConnectionHeadersAsync request. The state information will be provided "as is" in the call to the GetSolrConnectionHeadersCompleted event handler.</param>
        public void GetSolrConnectionHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionQuery query, object userState) {
            // Delegates are built once and reused on later calls from this client instance.
            if ((this.onBeginGetSolrConnectionHeadersDelegate == null)) {
                this.onBeginGetSolrConnectionHeadersDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginGetSolrConnectionHeaders);
            }
            if ((this.onEndGetSolrConnectionHeadersDelegate == null)) {
                this.onEndGetSolrConnectionHeadersDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndGetSolrConnectionHeaders);
            }
            if ((this.onGetSolrConnectionHeadersCompletedDelegate == null)) {
                this.onGetSolrConnectionHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSolrConnectionHeadersCompleted);
            }
            // The order is session, then query; OnBeginGetSolrConnectionHeaders depends on it.
            base.InvokeAsync(this.onBeginGetSolrConnectionHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetSolrConnectionHeadersDelegate, this.onGetSolrConnectionHeadersCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetSolrConnections(RalviVik.WAFServices.Clients.GetSolrConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
            // This hands the wrapped request to the channel proxy.
            return base.Channel.BeginGetSolrConnections(request, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetSolrConnections(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionQuery query, System.AsyncCallback callback, object asyncState) {
            // The same request shape as the header query is used, but the full Solr connections
            // are returned instead of headers.
            RalviVik.WAFServices.Clients.GetSolrConnectionsRequest inValue = new RalviVik.WAFServices.Clients.GetSolrConnectionsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetSolrConnections(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetSolrConnectionsResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetSolrConnections(System.IAsyncResult result) {
            return base.Channel.EndGetSolrConnections(result);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnection> EndGetSolrConnections(System.IAsyncResult result) {
            // The cast targets the explicit member so that the response wrapper comes from the
            // channel.
            RalviVik.WAFServices.Clients.GetSolrConnectionsResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetSolrConnections(result);
            // The collection is unwrapped from the response before it reaches the completed event.
            return retVal.GetSolrConnectionsResult;
        }
        private System.IAsyncResult OnBeginGetSolrConnections(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            // The cast fails at run time if the array order in GetSolrConnectionsAsync changes.
            RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionQuery query = ((RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionQuery)(inValues[1]));
            return this.BeginGetSolrConnections(session, query, callback, asyncState);
        }
        private object[] OnEndGetSolrConnections(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnection> retVal = this.EndGetSolrConnections(result);
            // This array becomes e.Results in the completed callback.
            return new object[] {
                    retVal};
        }
        private void OnGetSolrConnectionsCompleted(object state) {
            // The result is dropped when no handler is attached at completion time.
            if ((this.GetSolrConnectionsCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSolrConnectionsCompleted(this, new GetSolrConnectionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Asynchronously get list of SolrConnections.
        /// </summary>
        /// <param name="session">The client session</param>
        /// <param name="query">The query describing which set of solr connections are retrieved.</param>
        public void GetSolrConnectionsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionQuery query) {
            // This overload forwards a null user state.
            this.GetSolrConnectionsAsync(session, query, null);
        }
        /// <summary>
        /// Asynchronously get list of SolrConnections.
        /// </summary>
        /// <param name="session">The client session</param>
        /// <param name="query">The query describing which set of solr connections are retrieved.</param>
        /// <param name = "userState">User supplied state information to associate with this GetSolrConnectionsAsync request. The state information will be provided "as is" in the call to the GetSolrConnectionsCompleted event handler.</param>
        public void GetSolrConnectionsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionQuery query, object userState) {
            // The three delegate fields are filled on first use and shared by later calls.
            if ((this.onBeginGetSolrConnectionsDelegate == null)) {
                this.onBeginGetSolrConnectionsDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginGetSolrConnections);
            }
            if ((this.onEndGetSolrConnectionsDelegate == null)) {
                this.onEndGetSolrConnectionsDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndGetSolrConnections);
            }
            if ((this.onGetSolrConnectionsCompletedDelegate == null)) {
                this.onGetSolrConnectionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSolrConnectionsCompleted);
            }
            // Array positions: session at 0, query at 1.
            base.InvokeAsync(this.onBeginGetSolrConnectionsDelegate, new object[] {
                        session,
                        query}, this.onEndGetSolrConnectionsDelegate, this.onGetSolrConnectionsCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginSaveSolrConnection(RalviVik.WAFServices.Clients.SaveSolrConnectionRequest request, System.AsyncCallback callback, object asyncState) {
            // This sends the Solr save request on the channel.
            return base.Channel.BeginSaveSolrConnection(request, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveSolrConnection(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnection connection, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.SaveSolrConnectionRequest inValue = new RalviVik.WAFServices.Clients.SaveSolrConnectionRequest();
            inValue.session = session;
            inValue.connection = connection;
            // The flags travel to the service unchanged.
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginSaveSolrConnection(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.SaveSolrConnectionResponse RalviVik.WAFServices.Clients.ISettingsService.EndSaveSolrConnection(System.IAsyncResult result) {
            // Faults from the save appear when this End call runs.
            return base.Channel.EndSaveSolrConnection(result);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveSolrConnection(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndSaveSolrConnection(result);
        }
        private System.IAsyncResult OnBeginSaveSolrConnection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnection connection = ((RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnection)(inValues[1]));
            // Indexes 0 to 2 follow the order session, connection, flags used in
            // SaveSolrConnectionAsync.
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveSolrConnection(session, connection, flags, callback, asyncState);
        }
        private object[] OnEndSaveSolrConnection(System.IAsyncResult result) {
            // The call is ended even though there is no return value, so that errors reach the
            // completed event.
            this.EndSaveSolrConnection(result);
            // A null results array is returned because the save operation returns nothing.
            return null;
        }
        private void OnSaveSolrConnectionCompleted(object state) {
            // The completed args carry only error, cancel flag and user state.
            if ((this.SaveSolrConnectionCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveSolrConnectionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Save an SolrConnection asynchronously.
        /// </summary>
        /// <param name="session">The client session</param>
        /// <param name="connection">The SolrConnection to be saved.</param>
        /// <param name="flags">Identify properties etc.</param>
        public void SaveSolrConnectionAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnection connection, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            // Concurrent saves through this overload share a null user state.
            this.SaveSolrConnectionAsync(session, connection, flags, null);
        }
        /// <summary>
        /// Save an SolrConnection asynchronously.
        /// </summary>
        /// <param name="session">The client session</param>
        /// <param name="connection">The SolrConnection to be saved.</param>
        /// <param name="flags">Identify properties etc.</param>
        /// <param name = "userState">User supplied state information to associate with this SaveSolrConnectionAsync request. The state information will be provided "as is" in the call to the SaveSolrConnectionCompleted event handler.</param>
        public void SaveSolrConnectionAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnection connection, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            if ((this.onBeginSaveSolrConnectionDelegate == null)) {
                this.onBeginSaveSolrConnectionDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginSaveSolrConnection);
            }
            if ((this.onEndSaveSolrConnectionDelegate == null)) {
                this.onEndSaveSolrConnectionDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndSaveSolrConnection);
            }
            if ((this.onSaveSolrConnectionCompletedDelegate == null)) {
                this.onSaveSolrConnectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveSolrConnectionCompleted);
            }
            // The order must match the casts in OnBeginSaveSolrConnection.
            base.InvokeAsync(this.onBeginSaveSolrConnectionDelegate, new object[] {
                        session,
                        connection,
                        flags}, this.onEndSaveSolrConnectionDelegate, this.onSaveSolrConnectionCompletedDelegate, userState);
        }
        /// <summary>
        /// This forwards the web connection header request to the channel proxy.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetWebConnectionHeaders(RalviVik.WAFServices.Clients.GetWebConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWebConnectionHeaders(request, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetWebConnectionHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebConnectionQuery query, System.AsyncCallback callback, object asyncState) {
            // The query type here comes from the Web data contracts, not from SystemSettings.
            RalviVik.WAFServices.Clients.GetWebConnectionHeadersRequest inValue = new RalviVik.WAFServices.Clients.GetWebConnectionHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetWebConnectionHeaders(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetWebConnectionHeadersResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetWebConnectionHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetWebConnectionHeaders(result);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebConnectionHeader> EndGetWebConnectionHeaders(System.IAsyncResult result) {
            // The cast reaches the explicit member; any fault propagates into the completed
            // event's Error.
            RalviVik.WAFServices.Clients.GetWebConnectionHeadersResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetWebConnectionHeaders(result);
            return retVal.GetWebConnectionHeadersResult;
        }
        private System.IAsyncResult OnBeginGetWebConnectionHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            // Index 1 must hold a WebConnectionQuery, or the cast throws.
            RalviVik.WAFServices.DataContracts.Web.WebConnectionQuery query = ((RalviVik.WAFServices.DataContracts.Web.WebConnectionQuery)(inValues[1]));
            return this.BeginGetWebConnectionHeaders(session, query, callback, asyncState);
        }
        private object[] OnEndGetWebConnectionHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebConnectionHeader> retVal = this.EndGetWebConnectionHeaders(result);
            // This array becomes e.Results for GetWebConnectionHeadersCompletedEventArgs.
            return new object[] {
                    retVal};
        }
        private void OnGetWebConnectionHeadersCompleted(object state) {
            // Without a subscriber, the result and any error are dropped.
            if ((this.GetWebConnectionHeadersCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWebConnectionHeadersCompleted(this, new GetWebConnectionHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Asynchronously get list of WebConnection headers
        /// </summary>
        /// <param name="session">The client session</param>
        /// <param name="query">The query describing which set of web connection headers are retrieved.</param>
        public void GetWebConnectionHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebConnectionQuery query) {
            // The completed handler receives null as UserState for calls made through this
            // overload.
            this.GetWebConnectionHeadersAsync(session, query, null);
        }
        /// <summary>
        /// Asynchronously get list of WebConnection headers
        /// </summary>
        /// <param name="session">The client session</param>
        /// <param name="query">The query describing which set of web connection headers are retrieved.</param>
        /// <param name = "userState">User supplied state information to associate with this GetWebConnectionHeadersAsync request. The state information will be provided "as is" in the call to the GetWebConnectionHeadersCompleted event handler.</param>
        public void GetWebConnectionHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebConnectionQuery query, object userState) {
            // The delegates are created once and reused on later calls.
            if ((this.onBeginGetWebConnectionHeadersDelegate == null)) {
                this.onBeginGetWebConnectionHeadersDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginGetWebConnectionHeaders);
            }
            if ((this.onEndGetWebConnectionHeadersDelegate == null)) {
                this.onEndGetWebConnectionHeadersDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndGetWebConnectionHeaders);
            }
            if ((this.onGetWebConnectionHeadersCompletedDelegate == null)) {
                this.onGetWebConnectionHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWebConnectionHeadersCompleted);
            }
            // Array positions must match the reads in OnBeginGetWebConnectionHeaders: session,
            // then query.
            base.InvokeAsync(this.onBeginGetWebConnectionHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetWebConnectionHeadersDelegate, this.onGetWebConnectionHeadersCompletedDelegate, userState);
        }
        /// <summary>
        /// This forwards the full web connection query to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetWebConnections(RalviVik.WAFServices.Clients.GetWebConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWebConnections(request, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetWebConnections(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebConnectionQuery query, System.AsyncCallback callback, object asyncState) {
            // The wrapper carries the session and query as members for the channel.
            RalviVik.WAFServices.Clients.GetWebConnectionsRequest inValue = new RalviVik.WAFServices.Clients.GetWebConnectionsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetWebConnections(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetWebConnectionsResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetWebConnections(System.IAsyncResult result) {
            // This returns the whole response wrapper; unwrapping happens in the caller.
            return base.Channel.EndGetWebConnections(result);
        }
    }
}
