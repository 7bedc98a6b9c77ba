namespace RalviVik.WAFServices.Clients {
    using System.Diagnostics;
    using System.ComponentModel;
    using System;
    using System.ServiceModel;
    
    
    /// <remarks/>
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {

        /// <summary>
        /// Hidden from IntelliSense by default. Callers normally use the event-based
        /// GetImportConfigurationsAsync members below, which wrap this message-contract form.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetImportConfigurations(GetImportConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
            // Hands the wrapped request message to the channel that ClientBase manages.
            return base.Channel.BeginGetImportConfigurations(request, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetImportConfigurations(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query, System.AsyncCallback callback, object asyncState) {
            GetImportConfigurationsRequest inValue = new GetImportConfigurationsRequest();
            inValue.session = session;
            inValue.query = query;
            // The interface member is implemented explicitly, so it can only be reached through an
            // ISettingsService reference. That is why this is cast rather than the method being
            // called by name.
            return ((ISettingsService)(this)).BeginGetImportConfigurations(inValue, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetImportConfigurationsResponse ISettingsService.EndGetImportConfigurations(System.IAsyncResult result) {
            return base.Channel.EndGetImportConfigurations(result);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImportConfiguration> EndGetImportConfigurations(System.IAsyncResult result) {
            // The response wrapper is discarded here so that callers receive only the collection
            // it carries.
            GetImportConfigurationsResponse retVal = ((ISettingsService)(this)).EndGetImportConfigurations(result);
            return retVal.GetImportConfigurationsResult;
        }

        private System.IAsyncResult OnBeginGetImportConfigurations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unpacks the boxed arguments in the order GetImportConfigurationsAsync packed them.
            // Index 0 is always the session.
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query = ((RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery)(inValues[1]));
            return this.BeginGetImportConfigurations(session, query, callback, asyncState);
        }

        private object[] OnEndGetImportConfigurations(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImportConfiguration> retVal = this.EndGetImportConfigurations(result);
            // This single-element array becomes e.Results when the call completes, and it is
            // passed to the completed-event args constructor. Keep the collection at index 0.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// ClientBase posts this callback through the SynchronizationContext captured when
        /// InvokeAsync was called. In a UI application, handlers therefore run on the thread that
        /// started the call.
        /// </summary>
        private void OnGetImportConfigurationsCompleted(object state) {
            // With no subscriber the outcome is dropped, including any error.
            // ClientBase.InvokeAsync catches an exception thrown by the end call and delivers it
            // in e.Error instead of rethrowing it.
            if ((this.GetImportConfigurationsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Results, error, cancellation and user state are copied across unchanged. When
                // e.Error is set, the results are not a usable collection.
                this.GetImportConfigurationsCompleted(this, new GetImportConfigurationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetImportConfigurationsAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query) {
            // Passes null as userState, so e.UserState in the handler is null and overlapping
            // calls cannot be told apart by it.
            this.GetImportConfigurationsAsync(session, query, null);
        }
        
        /// <remarks/>
        public void GetImportConfigurationsAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query, object userState) {
            // The three delegates are created on the first call and reused by later calls on the
            // same client instance. All three must be set before InvokeAsync is reached.
            if ((this.onBeginGetImportConfigurationsDelegate == null)) {
                this.onBeginGetImportConfigurationsDelegate = new BeginOperationDelegate(this.OnBeginGetImportConfigurations);
            }
            if ((this.onEndGetImportConfigurationsDelegate == null)) {
                this.onEndGetImportConfigurationsDelegate = new EndOperationDelegate(this.OnEndGetImportConfigurations);
            }
            if ((this.onGetImportConfigurationsCompletedDelegate == null)) {
                this.onGetImportConfigurationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImportConfigurationsCompleted);
            }
            // The array order session, query must match the indexes read back in
            // OnBeginGetImportConfigurations. ClientBase.InvokeAsync hands this array to the begin
            // delegate as it is, so reordering it here shows up there as an InvalidCastException,
            // not as a compile error.
            base.InvokeAsync(this.onBeginGetImportConfigurationsDelegate, new object[] {
                        session,
                        query}, this.onEndGetImportConfigurationsDelegate, this.onGetImportConfigurationsCompletedDelegate, userState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginSaveImportConfiguration(SaveImportConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveImportConfiguration(request, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveImportConfiguration(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImportConfiguration setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            SaveImportConfigurationRequest inValue = new SaveImportConfigurationRequest();
            inValue.session = session;
            inValue.setting = setting;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginSaveImportConfiguration(inValue, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SaveImportConfigurationResponse ISettingsService.EndSaveImportConfiguration(System.IAsyncResult result) {
            return base.Channel.EndSaveImportConfiguration(result);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private void EndSaveImportConfiguration(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndSaveImportConfiguration(result);
        }
        
        private System.IAsyncResult OnBeginSaveImportConfiguration(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Indexes 0, 1 and 2 follow the array built in SaveImportConfigurationAsync.
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.EMailArchivingService.Settings.ImportConfiguration setting = ((RalviVik.EMailArchivingService.Settings.ImportConfiguration)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveImportConfiguration(session, setting, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Calling the end method is still required so that a fault raised by the service surfaces
        /// as e.Error.
        /// </summary>
        private object[] OnEndSaveImportConfiguration(System.IAsyncResult result) {
            this.EndSaveImportConfiguration(result);
            // A save carries no payload, so Results stays null. The completion handler builds
            // plain AsyncCompletedEventArgs and never reads it.
            return null;
        }
        
        private void OnSaveImportConfigurationCompleted(object state) {
            if ((this.SaveImportConfigurationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Only error, cancellation and user state are reported, because a save returns
                // nothing.
                this.SaveImportConfigurationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SaveImportConfigurationAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImportConfiguration setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            // userState is null, as in the other short overloads.
            this.SaveImportConfigurationAsync(session, setting, flags, null);
        }
        
        /// <remarks/>
        public void SaveImportConfigurationAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImportConfiguration setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            // Same lazy creation and reuse of the begin, end and completion delegates as for the
            // get operation.
            if ((this.onBeginSaveImportConfigurationDelegate == null)) {
                this.onBeginSaveImportConfigurationDelegate = new BeginOperationDelegate(this.OnBeginSaveImportConfiguration);
            }
            if ((this.onEndSaveImportConfigurationDelegate == null)) {
                this.onEndSaveImportConfigurationDelegate = new EndOperationDelegate(this.OnEndSaveImportConfiguration);
            }
            if ((this.onSaveImportConfigurationCompletedDelegate == null)) {
                this.onSaveImportConfigurationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveImportConfigurationCompleted);
            }
            // Order session, setting, flags must match indexes 0, 1 and 2 in
            // OnBeginSaveImportConfiguration. The flags enum is boxed here and unboxed there, so a
            // swap fails only at run time.
            base.InvokeAsync(this.onBeginSaveImportConfigurationDelegate, new object[] {
                        session,
                        setting,
                        flags}, this.onEndSaveImportConfigurationDelegate, this.onSaveImportConfigurationCompletedDelegate, userState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginDeleteImportConfigurations(DeleteImportConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteImportConfigurations(request, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteImportConfigurations(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            // The query selects what is deleted, and the flags travel alongside it unchanged.
            DeleteImportConfigurationsRequest inValue = new DeleteImportConfigurationsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginDeleteImportConfigurations(inValue, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        DeleteImportConfigurationsResponse ISettingsService.EndDeleteImportConfigurations(System.IAsyncResult result) {
            return base.Channel.EndDeleteImportConfigurations(result);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private void EndDeleteImportConfigurations(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndDeleteImportConfigurations(result);
        }
        
        private System.IAsyncResult OnBeginDeleteImportConfigurations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Indexes 0, 1 and 2 follow the array built in DeleteImportConfigurationsAsync.
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query = ((RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteImportConfigurations(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// A delete returns no payload. The end call is kept so that faults still reach e.Error.
        /// </summary>
        private object[] OnEndDeleteImportConfigurations(System.IAsyncResult result) {
            this.EndDeleteImportConfigurations(result);
            return null;
        }
        
        private void OnDeleteImportConfigurationsCompleted(object state) {
            if ((this.DeleteImportConfigurationsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // No subscriber means a failed delete goes unreported.
                this.DeleteImportConfigurationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DeleteImportConfigurationsAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            // userState is null here.
            this.DeleteImportConfigurationsAsync(session, query, flags, null);
        }
        
        /// <remarks/>
        public void DeleteImportConfigurationsAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState) {
            // Delegates are created once per client instance and then reused.
            if ((this.onBeginDeleteImportConfigurationsDelegate == null)) {
                this.onBeginDeleteImportConfigurationsDelegate = new BeginOperationDelegate(this.OnBeginDeleteImportConfigurations);
            }
            if ((this.onEndDeleteImportConfigurationsDelegate == null)) {
                this.onEndDeleteImportConfigurationsDelegate = new EndOperationDelegate(this.OnEndDeleteImportConfigurations);
            }
            if ((this.onDeleteImportConfigurationsCompletedDelegate == null)) {
                this.onDeleteImportConfigurationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteImportConfigurationsCompleted);
            }
            // Order session, query, flags must match the indexes read in
            // OnBeginDeleteImportConfigurations.
            base.InvokeAsync(this.onBeginDeleteImportConfigurationsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteImportConfigurationsDelegate, this.onDeleteImportConfigurationsCompletedDelegate, userState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetImapConnectionHeaders(GetImapConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetImapConnectionHeaders(request, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetImapConnectionHeaders(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query, System.AsyncCallback callback, object asyncState) {
            // Headers use the same ImapConnectionQuery as full connections. Only the response type
            // differs.
            GetImapConnectionHeadersRequest inValue = new GetImapConnectionHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetImapConnectionHeaders(inValue, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetImapConnectionHeadersResponse ISettingsService.EndGetImapConnectionHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetImapConnectionHeaders(result);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImapConnectionHeader> EndGetImapConnectionHeaders(System.IAsyncResult result) {
            // Explicit-interface cast again. The headers collection is unwrapped from the response
            // message.
            GetImapConnectionHeadersResponse retVal = ((ISettingsService)(this)).EndGetImapConnectionHeaders(result);
            return retVal.GetImapConnectionHeadersResult;
        }
        
        private System.IAsyncResult OnBeginGetImapConnectionHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index order follows the array built in GetImapConnectionHeadersAsync.
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query = ((RalviVik.EMailArchivingService.Settings.ImapConnectionQuery)(inValues[1]));
            return this.BeginGetImapConnectionHeaders(session, query, callback, asyncState);
        }
        
        private object[] OnEndGetImapConnectionHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImapConnectionHeader> retVal = this.EndGetImapConnectionHeaders(result);
            // The collection must stay at index 0, since it becomes e.Results for
            // GetImapConnectionHeadersCompletedEventArgs.
            return new object[] {
                    retVal};
        }

        private void OnGetImapConnectionHeadersCompleted(object state) {
            // With no subscriber the headers and any error are dropped.
            if ((this.GetImapConnectionHeadersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetImapConnectionHeadersCompleted(this, new GetImapConnectionHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetImapConnectionHeadersAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query) {
            this.GetImapConnectionHeadersAsync(session, query, null);
        }
        
        /// <remarks/>
        public void GetImapConnectionHeadersAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query, object userState) {
            // Delegates are built on first use and reused afterwards.
            if ((this.onBeginGetImapConnectionHeadersDelegate == null)) {
                this.onBeginGetImapConnectionHeadersDelegate = new BeginOperationDelegate(this.OnBeginGetImapConnectionHeaders);
            }
            if ((this.onEndGetImapConnectionHeadersDelegate == null)) {
                this.onEndGetImapConnectionHeadersDelegate = new EndOperationDelegate(this.OnEndGetImapConnectionHeaders);
            }
            if ((this.onGetImapConnectionHeadersCompletedDelegate == null)) {
                this.onGetImapConnectionHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImapConnectionHeadersCompleted);
            }
            // The order session, query must match OnBeginGetImapConnectionHeaders.
            base.InvokeAsync(this.onBeginGetImapConnectionHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetImapConnectionHeadersDelegate, this.onGetImapConnectionHeadersCompletedDelegate, userState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetImapConnections(GetImapConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetImapConnections(request, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetImapConnections(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query, System.AsyncCallback callback, object asyncState) {
            // Same query type as the headers call. The response carries full ImapConnection
            // objects.
            GetImapConnectionsRequest inValue = new GetImapConnectionsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetImapConnections(inValue, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetImapConnectionsResponse ISettingsService.EndGetImapConnections(System.IAsyncResult result) {
            return base.Channel.EndGetImapConnections(result);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImapConnection> EndGetImapConnections(System.IAsyncResult result) {
            // The connections collection is unwrapped from the response message through the
            // interface cast.
            GetImapConnectionsResponse retVal = ((ISettingsService)(this)).EndGetImapConnections(result);
            return retVal.GetImapConnectionsResult;
        }

        private System.IAsyncResult OnBeginGetImapConnections(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index order follows the array built in GetImapConnectionsAsync.
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query = ((RalviVik.EMailArchivingService.Settings.ImapConnectionQuery)(inValues[1]));
            return this.BeginGetImapConnections(session, query, callback, asyncState);
        }
        
        private object[] OnEndGetImapConnections(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImapConnection> retVal = this.EndGetImapConnections(result);
            // Index 0 becomes e.Results for GetImapConnectionsCompletedEventArgs.
            return new object[] {
                    retVal};
        }
        
        private void OnGetImapConnectionsCompleted(object state) {
            // With no subscriber the result and any error are dropped.
            if ((this.GetImapConnectionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetImapConnectionsCompleted(this, new GetImapConnectionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetImapConnectionsAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query) {
            this.GetImapConnectionsAsync(session, query, null);
        }
        
        /// <remarks/>
        public void GetImapConnectionsAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query, object userState) {
            // Lazy one-time creation of the three delegates.
            if ((this.onBeginGetImapConnectionsDelegate == null)) {
                this.onBeginGetImapConnectionsDelegate = new BeginOperationDelegate(this.OnBeginGetImapConnections);
            }
            if ((this.onEndGetImapConnectionsDelegate == null)) {
                this.onEndGetImapConnectionsDelegate = new EndOperationDelegate(this.OnEndGetImapConnections);
            }
            if ((this.onGetImapConnectionsCompletedDelegate == null)) {
                this.onGetImapConnectionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImapConnectionsCompleted);
            }
            // The order session, query must match OnBeginGetImapConnections.
            base.InvokeAsync(this.onBeginGetImapConnectionsDelegate, new object[] {
                        session,
                        query}, this.onEndGetImapConnectionsDelegate, this.onGetImapConnectionsCompletedDelegate, userState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginSaveImapConnection(SaveImapConnectionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveImapConnection(request, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveImapConnection(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapConnection setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            // The setting and flags are sent together in one request message.
            SaveImapConnectionRequest inValue = new SaveImapConnectionRequest();
            inValue.session = session;
            inValue.setting = setting;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginSaveImapConnection(inValue, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SaveImapConnectionResponse ISettingsService.EndSaveImapConnection(System.IAsyncResult result) {
            return base.Channel.EndSaveImapConnection(result);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private void EndSaveImapConnection(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndSaveImapConnection(result);
        }
        
        private System.IAsyncResult OnBeginSaveImapConnection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Indexes 0, 1 and 2 follow the array built in SaveImapConnectionAsync. Index 2 is
            // unboxed as SaveFlags.
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.EMailArchivingService.Settings.ImapConnection setting = ((RalviVik.EMailArchivingService.Settings.ImapConnection)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveImapConnection(session, setting, flags, callback, asyncState);
        }
        
        /// <summary>
        /// There is no payload, but the end call must still run so that a service fault reaches
        /// e.Error.
        /// </summary>
        private object[] OnEndSaveImapConnection(System.IAsyncResult result) {
            this.EndSaveImapConnection(result);
            return null;
        }

        private void OnSaveImapConnectionCompleted(object state) {
            // With no subscriber a failed save goes unreported.
            if ((this.SaveImapConnectionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveImapConnectionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SaveImapConnectionAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapConnection setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveImapConnectionAsync(session, setting, flags, null);
        }
        
        /// <remarks/>
        public void SaveImapConnectionAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapConnection setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            // Delegates are created once and reused for later saves on this client.
            if ((this.onBeginSaveImapConnectionDelegate == null)) {
                this.onBeginSaveImapConnectionDelegate = new BeginOperationDelegate(this.OnBeginSaveImapConnection);
            }
            if ((this.onEndSaveImapConnectionDelegate == null)) {
                this.onEndSaveImapConnectionDelegate = new EndOperationDelegate(this.OnEndSaveImapConnection);
            }
            if ((this.onSaveImapConnectionCompletedDelegate == null)) {
                this.onSaveImapConnectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveImapConnectionCompleted);
            }
            // The order session, setting, flags must match OnBeginSaveImapConnection.
            base.InvokeAsync(this.onBeginSaveImapConnectionDelegate, new object[] {
                        session,
                        setting,
                        flags}, this.onEndSaveImapConnectionDelegate, this.onSaveImapConnectionCompletedDelegate, userState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginDeleteImapConnections(DeleteImapConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteImapConnections(request, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteImapConnections(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            // The query selects the connections to delete, and the flags are forwarded unchanged.
            DeleteImapConnectionsRequest inValue = new DeleteImapConnectionsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginDeleteImapConnections(inValue, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        DeleteImapConnectionsResponse ISettingsService.EndDeleteImapConnections(System.IAsyncResult result) {
            return base.Channel.EndDeleteImapConnections(result);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private void EndDeleteImapConnections(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndDeleteImapConnections(result);
        }
        
        private System.IAsyncResult OnBeginDeleteImapConnections(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Indexes 0, 1 and 2 follow the array built by the userState overload of
            // DeleteImapConnectionsAsync. Index 2 is unboxed as DeleteFlags.
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query = ((RalviVik.EMailArchivingService.Settings.ImapConnectionQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteImapConnections(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because there is nothing to report beyond success or e.Error.
        /// </summary>
        private object[] OnEndDeleteImapConnections(System.IAsyncResult result) {
            this.EndDeleteImapConnections(result);
            return null;
        }
        
        private void OnDeleteImapConnectionsCompleted(object state) {
            // With no subscriber a failed delete is silently dropped.
            if ((this.DeleteImapConnectionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteImapConnectionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DeleteImapConnectionsAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            // Forwards with a null userState.
            this.DeleteImapConnectionsAsync(session, query, flags, null);
        }
    }
}
