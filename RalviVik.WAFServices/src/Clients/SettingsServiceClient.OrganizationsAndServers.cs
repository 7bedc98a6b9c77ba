namespace RalviVik.WAFServices.Clients {
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {

        /// <summary>
        /// Runs through the SendOrPostCallback that ClientBase posts, so handlers run on the
        /// synchronization context captured when GetOrganizationsAsync was called, for example the
        /// UI thread. With no subscriber, the result or error is dropped and nothing is thrown.
        /// </summary>
        private void OnGetOrganizationsCompleted(object state) {
            if ((this.GetOrganizationsCompleted != null)) {
                // The state is the completion args ClientBase builds from the end delegate.
                // Handlers should check e.Error and e.Cancelled before relying on the results
                // carried in e.Results.
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOrganizationsCompleted(this, new GetOrganizationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes null as userState. Callers running several GetOrganizations calls at once should
        /// use the three-argument overload, so that each completion can be matched by e.UserState.
        /// </summary>
        public void GetOrganizationsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.OrganizationQuery query) {
            this.GetOrganizationsAsync(session, query, null);
        }

        public void GetOrganizationsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.OrganizationQuery query, object userState) {
            // The begin, end and completion delegates are built on the first call and kept in
            // fields, so later calls reuse the same instances.
            if ((this.onBeginGetOrganizationsDelegate == null)) {
                this.onBeginGetOrganizationsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetOrganizations);
            }
            if ((this.onEndGetOrganizationsDelegate == null)) {
                this.onEndGetOrganizationsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetOrganizations);
            }
            if ((this.onGetOrganizationsCompletedDelegate == null)) {
                this.onGetOrganizationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOrganizationsCompleted);
            }
            // The array is handed unchanged to OnBeginGetOrganizations as its inValues argument,
            // so session has to stay at index 0 and query at index 1. userState is not part of it.
            // It comes back untouched as e.UserState in the completed event.
            base.InvokeAsync(this.onBeginGetOrganizationsDelegate, new object[] {
                        session,
                        query}, this.onEndGetOrganizationsDelegate, this.onGetOrganizationsCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginCreateOrganization(RalviVik.WAFServices.Clients.CreateOrganizationRequest request, System.AsyncCallback callback, object asyncState) {
            // Forwards the wrapped request straight to the channel proxy. The EditorBrowsable
            // Advanced setting keeps these contract-level members out of the default IntelliSense
            // list.
            return base.Channel.BeginCreateOrganization(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginCreateOrganization(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.CreateOrganizationParams parameters, System.AsyncCallback callback, object asyncState) {
            // Packs the loose arguments into the request message type the channel contract
            // expects. The field names must match the message members.
            RalviVik.WAFServices.Clients.CreateOrganizationRequest inValue = new RalviVik.WAFServices.Clients.CreateOrganizationRequest();
            inValue.session = session;
            inValue.parameters = parameters;
            // The cast is needed because the request-taking method is an explicit interface
            // implementation. It cannot be called by name on the class, only through
            // ISettingsService.
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginCreateOrganization(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.CreateOrganizationResponse RalviVik.WAFServices.Clients.ISettingsService.EndCreateOrganization(System.IAsyncResult result) {
            return base.Channel.EndCreateOrganization(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndCreateOrganization(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndCreateOrganization(result);
        }

        /// <summary>
        /// Unpacks the object array built in CreateOrganizationAsync. The indices must stay in step
        /// with the order used there.
        /// </summary>
        private System.IAsyncResult OnBeginCreateOrganization(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Organization.CreateOrganizationParams parameters = ((RalviVik.WAFServices.DataContracts.Organization.CreateOrganizationParams)(inValues[1]));
            return this.BeginCreateOrganization(session, parameters, callback, asyncState);
        }

        /// <summary>
        /// Returns null because the operation has no result. OnCreateOrganizationCompleted
        /// accordingly builds plain AsyncCompletedEventArgs and never reads e.Results.
        /// </summary>
        private object[] OnEndCreateOrganization(System.IAsyncResult result) {
            // The End call must still run even though its result is dropped. It completes the
            // channel operation and rethrows a fault, which ClientBase catches and reports as
            // e.Error in the completed event, not to the code that called CreateOrganizationAsync.
            this.EndCreateOrganization(result);
            return null;
        }

        /// <summary>
        /// Void operations report completion with plain AsyncCompletedEventArgs, carrying only
        /// error, cancellation and user state.
        /// </summary>
        private void OnCreateOrganizationCompleted(object state) {
            if ((this.CreateOrganizationCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateOrganizationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Uses a null userState, so every completion of this call carries a null e.UserState.
        /// </summary>
        public void CreateOrganizationAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.CreateOrganizationParams parameters) {
            this.CreateOrganizationAsync(session, parameters, null);
        }

        public void CreateOrganizationAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.CreateOrganizationParams parameters, object userState) {
            // The delegates are created once and reused for every CreateOrganization call on this
            // client.
            if ((this.onBeginCreateOrganizationDelegate == null)) {
                this.onBeginCreateOrganizationDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginCreateOrganization);
            }
            if ((this.onEndCreateOrganizationDelegate == null)) {
                this.onEndCreateOrganizationDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndCreateOrganization);
            }
            if ((this.onCreateOrganizationCompletedDelegate == null)) {
                this.onCreateOrganizationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateOrganizationCompleted);
            }
            // Session goes at index 0 and parameters at index 1 because OnBeginCreateOrganization
            // casts them back by exactly those positions. Swapping or inserting an element here
            // without changing that method makes those casts fail when the call starts.
            base.InvokeAsync(this.onBeginCreateOrganizationDelegate, new object[] {
                        session,
                        parameters}, this.onEndCreateOrganizationDelegate, this.onCreateOrganizationCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginUpdateOrganization(RalviVik.WAFServices.Clients.UpdateOrganizationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateOrganization(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateOrganization(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.OrganizationSettings settings, System.AsyncCallback callback, object asyncState) {
            // Wraps session and settings into the update request message the contract takes.
            RalviVik.WAFServices.Clients.UpdateOrganizationRequest inValue = new RalviVik.WAFServices.Clients.UpdateOrganizationRequest();
            inValue.session = session;
            inValue.settings = settings;
            // Goes through the interface because the request-taking overload is implemented
            // explicitly.
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginUpdateOrganization(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.UpdateOrganizationResponse RalviVik.WAFServices.Clients.ISettingsService.EndUpdateOrganization(System.IAsyncResult result) {
            return base.Channel.EndUpdateOrganization(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndUpdateOrganization(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndUpdateOrganization(result);
        }

        /// <summary>
        /// The indices match the array built in UpdateOrganizationAsync: session at 0 and settings
        /// at 1.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateOrganization(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Organization.OrganizationSettings settings = ((RalviVik.WAFServices.DataContracts.Organization.OrganizationSettings)(inValues[1]));
            return this.BeginUpdateOrganization(session, settings, callback, asyncState);
        }

        /// <summary>
        /// No result to return. A fault from the End call reaches subscribers as e.Error.
        /// </summary>
        private object[] OnEndUpdateOrganization(System.IAsyncResult result) {
            this.EndUpdateOrganization(result);
            return null;
        }

        /// <summary>
        /// A null check skips the work when no handler is attached. The operation's outcome is then
        /// never observed.
        /// </summary>
        private void OnUpdateOrganizationCompleted(object state) {
            if ((this.UpdateOrganizationCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateOrganizationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null userState. Use the three-argument overload to correlate concurrent calls.
        /// </summary>
        public void UpdateOrganizationAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.OrganizationSettings settings) {
            this.UpdateOrganizationAsync(session, settings, null);
        }

        public void UpdateOrganizationAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.OrganizationSettings settings, object userState) {
            if ((this.onBeginUpdateOrganizationDelegate == null)) {
                this.onBeginUpdateOrganizationDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginUpdateOrganization);
            }
            if ((this.onEndUpdateOrganizationDelegate == null)) {
                this.onEndUpdateOrganizationDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndUpdateOrganization);
            }
            if ((this.onUpdateOrganizationCompletedDelegate == null)) {
                this.onUpdateOrganizationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateOrganizationCompleted);
            }
            // The order session, settings must match the casts in OnBeginUpdateOrganization.
            base.InvokeAsync(this.onBeginUpdateOrganizationDelegate, new object[] {
                        session,
                        settings}, this.onEndUpdateOrganizationDelegate, this.onUpdateOrganizationCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetServerHeaders(RalviVik.WAFServices.Clients.GetServerHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServerHeaders(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetServerHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Servers.ServerQuery query, System.AsyncCallback callback, object asyncState) {
            // Builds the request message from the query and session the caller passed separately.
            RalviVik.WAFServices.Clients.GetServerHeadersRequest inValue = new RalviVik.WAFServices.Clients.GetServerHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetServerHeaders(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetServerHeadersResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetServerHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetServerHeaders(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Servers.ServerHeader> EndGetServerHeaders(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetServerHeadersResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetServerHeaders(result);
            // Returns only the result member of the response message, so callers see the
            // collection and not the wrapper.
            return retVal.GetServerHeadersResult;
        }

        /// <summary>
        /// The indices match the array built in GetServerHeadersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetServerHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Servers.ServerQuery query = ((RalviVik.WAFServices.DataContracts.Servers.ServerQuery)(inValues[1]));
            return this.BeginGetServerHeaders(session, query, callback, asyncState);
        }

        /// <summary>
        /// Wraps the collection in a one-element array. ClientBase passes this array on as
        /// e.Results, and the event args built in OnGetServerHeadersCompleted receive it with the
        /// collection at index 0.
        /// </summary>
        private object[] OnEndGetServerHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Servers.ServerHeader> retVal = this.EndGetServerHeaders(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// GetServerHeadersCompletedEventArgs receives the raw result array together with the error
        /// and cancellation state.
        /// </summary>
        private void OnGetServerHeadersCompleted(object state) {
            if ((this.GetServerHeadersCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetServerHeadersCompleted(this, new GetServerHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetServerHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Servers.ServerQuery query) {
            this.GetServerHeadersAsync(session, query, null);
        }

        public void GetServerHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Servers.ServerQuery query, object userState) {
            if ((this.onBeginGetServerHeadersDelegate == null)) {
                this.onBeginGetServerHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetServerHeaders);
            }
            if ((this.onEndGetServerHeadersDelegate == null)) {
                this.onEndGetServerHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetServerHeaders);
            }
            if ((this.onGetServerHeadersCompletedDelegate == null)) {
                this.onGetServerHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServerHeadersCompleted);
            }
            // Session at index 0 and query at index 1, as read back in OnBeginGetServerHeaders.
            base.InvokeAsync(this.onBeginGetServerHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetServerHeadersDelegate, this.onGetServerHeadersCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetServers(RalviVik.WAFServices.Clients.GetServersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServers(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetServers(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Servers.ServerQuery query, System.AsyncCallback callback, object asyncState) {
            // Same wrapping as for server headers, but into the GetServers request message.
            RalviVik.WAFServices.Clients.GetServersRequest inValue = new RalviVik.WAFServices.Clients.GetServersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetServers(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetServersResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetServers(System.IAsyncResult result) {
            return base.Channel.EndGetServers(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Servers.ServerSettings> EndGetServers(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetServersResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetServers(result);
            // Unwraps the response message down to the collection of server settings.
            return retVal.GetServersResult;
        }

        private System.IAsyncResult OnBeginGetServers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Servers.ServerQuery query = ((RalviVik.WAFServices.DataContracts.Servers.ServerQuery)(inValues[1]));
            return this.BeginGetServers(session, query, callback, asyncState);
        }

        /// <summary>
        /// One-element array, with the collection at index 0 for GetServersCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetServers(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Servers.ServerSettings> retVal = this.EndGetServers(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs on the context captured by GetServersAsync. It does nothing when no handler is
        /// subscribed.
        /// </summary>
        private void OnGetServersCompleted(object state) {
            if ((this.GetServersCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetServersCompleted(this, new GetServersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetServersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Servers.ServerQuery query) {
            this.GetServersAsync(session, query, null);
        }

        public void GetServersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Servers.ServerQuery query, object userState) {
            if ((this.onBeginGetServersDelegate == null)) {
                this.onBeginGetServersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetServers);
            }
            if ((this.onEndGetServersDelegate == null)) {
                this.onEndGetServersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetServers);
            }
            if ((this.onGetServersCompletedDelegate == null)) {
                this.onGetServersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServersCompleted);
            }
            // Session at index 0 and query at index 1, matching OnBeginGetServers.
            base.InvokeAsync(this.onBeginGetServersDelegate, new object[] {
                        session,
                        query}, this.onEndGetServersDelegate, this.onGetServersCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetDatabaseConnectionHeaders(RalviVik.WAFServices.Clients.GetDatabaseConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDatabaseConnectionHeaders(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetDatabaseConnectionHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionQuery query, System.AsyncCallback callback, object asyncState) {
            // The DatabaseConnectionQuery goes into the request message alongside the session.
            RalviVik.WAFServices.Clients.GetDatabaseConnectionHeadersRequest inValue = new RalviVik.WAFServices.Clients.GetDatabaseConnectionHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetDatabaseConnectionHeaders(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetDatabaseConnectionHeadersResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetDatabaseConnectionHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetDatabaseConnectionHeaders(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionHeader> EndGetDatabaseConnectionHeaders(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetDatabaseConnectionHeadersResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetDatabaseConnectionHeaders(result);
            // Returns just the header collection from the response message.
            return retVal.GetDatabaseConnectionHeadersResult;
        }

        private System.IAsyncResult OnBeginGetDatabaseConnectionHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionQuery query = ((RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionQuery)(inValues[1]));
            return this.BeginGetDatabaseConnectionHeaders(session, query, callback, asyncState);
        }

        /// <summary>
        /// The single-element array carries the header collection to the completed event as
        /// e.Results.
        /// </summary>
        private object[] OnEndGetDatabaseConnectionHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionHeader> retVal = this.EndGetDatabaseConnectionHeaders(result);
            return new object[] {
                    retVal};
        }

        private void OnGetDatabaseConnectionHeadersCompleted(object state) {
            if ((this.GetDatabaseConnectionHeadersCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDatabaseConnectionHeadersCompleted(this, new GetDatabaseConnectionHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetDatabaseConnectionHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionQuery query) {
            this.GetDatabaseConnectionHeadersAsync(session, query, null);
        }

        public void GetDatabaseConnectionHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionQuery query, object userState) {
            if ((this.onBeginGetDatabaseConnectionHeadersDelegate == null)) {
                this.onBeginGetDatabaseConnectionHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetDatabaseConnectionHeaders);
            }
            if ((this.onEndGetDatabaseConnectionHeadersDelegate == null)) {
                this.onEndGetDatabaseConnectionHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetDatabaseConnectionHeaders);
            }
            if ((this.onGetDatabaseConnectionHeadersCompletedDelegate == null)) {
                this.onGetDatabaseConnectionHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDatabaseConnectionHeadersCompleted);
            }
            // Session at index 0 and query at index 1, matching the casts in
            // OnBeginGetDatabaseConnectionHeaders.
            base.InvokeAsync(this.onBeginGetDatabaseConnectionHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetDatabaseConnectionHeadersDelegate, this.onGetDatabaseConnectionHeadersCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetDatabaseConnections(RalviVik.WAFServices.Clients.GetDatabaseConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDatabaseConnections(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetDatabaseConnections(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionQuery query, System.AsyncCallback callback, object asyncState) {
            // Same query type as the header call, but wrapped in the full-connection request
            // message.
            RalviVik.WAFServices.Clients.GetDatabaseConnectionsRequest inValue = new RalviVik.WAFServices.Clients.GetDatabaseConnectionsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetDatabaseConnections(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetDatabaseConnectionsResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetDatabaseConnections(System.IAsyncResult result) {
            return base.Channel.EndGetDatabaseConnections(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection> EndGetDatabaseConnections(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetDatabaseConnectionsResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetDatabaseConnections(result);
            // Unwraps the collection of full connection records from the response.
            return retVal.GetDatabaseConnectionsResult;
        }

        private System.IAsyncResult OnBeginGetDatabaseConnections(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionQuery query = ((RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionQuery)(inValues[1]));
            return this.BeginGetDatabaseConnections(session, query, callback, asyncState);
        }

        /// <summary>
        /// The collection sits at index 0 of the returned array for
        /// GetDatabaseConnectionsCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetDatabaseConnections(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection> retVal = this.EndGetDatabaseConnections(result);
            return new object[] {
                    retVal};
        }

        private void OnGetDatabaseConnectionsCompleted(object state) {
            if ((this.GetDatabaseConnectionsCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDatabaseConnectionsCompleted(this, new GetDatabaseConnectionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetDatabaseConnectionsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionQuery query) {
            this.GetDatabaseConnectionsAsync(session, query, null);
        }

        public void GetDatabaseConnectionsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionQuery query, object userState) {
            if ((this.onBeginGetDatabaseConnectionsDelegate == null)) {
                this.onBeginGetDatabaseConnectionsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetDatabaseConnections);
            }
            if ((this.onEndGetDatabaseConnectionsDelegate == null)) {
                this.onEndGetDatabaseConnectionsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetDatabaseConnections);
            }
            if ((this.onGetDatabaseConnectionsCompletedDelegate == null)) {
                this.onGetDatabaseConnectionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDatabaseConnectionsCompleted);
            }
            // Session at index 0 and query at index 1, matching OnBeginGetDatabaseConnections.
            base.InvokeAsync(this.onBeginGetDatabaseConnectionsDelegate, new object[] {
                        session,
                        query}, this.onEndGetDatabaseConnectionsDelegate, this.onGetDatabaseConnectionsCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginSaveDatabaseConnection(RalviVik.WAFServices.Clients.SaveDatabaseConnectionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveDatabaseConnection(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveDatabaseConnection(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            // The save request carries three fields. The flags travel with the connection to the
            // service.
            RalviVik.WAFServices.Clients.SaveDatabaseConnectionRequest inValue = new RalviVik.WAFServices.Clients.SaveDatabaseConnectionRequest();
            inValue.session = session;
            inValue.connection = connection;
            inValue.flags = flags;
            // Reaches the explicit interface implementation through the cast, as the other
            // operations do.
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginSaveDatabaseConnection(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.SaveDatabaseConnectionResponse RalviVik.WAFServices.Clients.ISettingsService.EndSaveDatabaseConnection(System.IAsyncResult result) {
            return base.Channel.EndSaveDatabaseConnection(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveDatabaseConnection(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndSaveDatabaseConnection(result);
        }

        /// <summary>
        /// Three elements are expected here: session, connection and flags, in that order.
        /// </summary>
        private System.IAsyncResult OnBeginSaveDatabaseConnection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection = ((RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection)(inValues[1]));
            // The third element comes out of an object array, so this cast unboxes the SaveFlags
            // value placed at index 2. The caller must put a SaveFlags there, not an integer of
            // the same value, or the unboxing fails.
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveDatabaseConnection(session, connection, flags, callback, asyncState);
        }

        /// <summary>
        /// The save has no result. Errors from the End call come back as e.Error in
        /// SaveDatabaseConnectionCompleted.
        /// </summary>
        private object[] OnEndSaveDatabaseConnection(System.IAsyncResult result) {
            this.EndSaveDatabaseConnection(result);
            return null;
        }

        /// <summary>
        /// Uses plain AsyncCompletedEventArgs, since the save returns no data.
        /// </summary>
        private void OnSaveDatabaseConnectionCompleted(object state) {
            if ((this.SaveDatabaseConnectionCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveDatabaseConnectionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState, so completions of this call carry a null e.UserState.
        /// </summary>
        public void SaveDatabaseConnectionAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveDatabaseConnectionAsync(session, connection, flags, null);
        }
    }
}
