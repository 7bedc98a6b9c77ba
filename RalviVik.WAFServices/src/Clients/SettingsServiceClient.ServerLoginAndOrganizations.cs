namespace RalviVik.WAFServices.Clients {
    using System;

    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {
        /// <summary>
        /// Explicit interface members pass the message-contract request and response types straight
        /// to the channel. The private overloads of the same name build the request from plain
        /// parameters and unwrap the result. EditorBrowsable Advanced keeps these members out of
        /// default IntelliSense listings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] GetOnlineLoginFileCabinetsResponse ISettingsService.EndGetOnlineLoginFileCabinets(System.IAsyncResult result) {
            return base.Channel.EndGetOnlineLoginFileCabinets(result);
        }

        /// <summary>
        /// Unwraps the response into a dictionary keyed by Guid, where each key maps to an
        /// observable collection of FileCabinetHeader items. The value is returned exactly as
        /// deserialized, null included.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] private System.Collections.Generic.Dictionary<System.Guid, System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetHeader>> EndGetOnlineLoginFileCabinets(System.IAsyncResult result) {
            // The cast to ISettingsService is required to reach the explicit interface member.
            // Without it, the call binds to this private method, which has the same name and
            // parameter, and it recurses until the stack overflows.
            GetOnlineLoginFileCabinetsResponse retVal = ((ISettingsService)(this)).EndGetOnlineLoginFileCabinets(result);
            return retVal.GetOnlineLoginFileCabinetsResult;
        }

        private System.IAsyncResult OnBeginGetOnlineLoginFileCabinets(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The positions in inValues are fixed by the array built in
            // GetOnlineLoginFileCabinetsAsync: session at 0, login at 1, password at 2. Both login
            // and password are strings, so if one side is reordered and the other is not, the
            // casts still succeed and the two values are silently swapped.
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            string login = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return this.BeginGetOnlineLoginFileCabinets(session, login, password, callback, asyncState);
        }

        /// <summary>
        /// The single-element array is what InvokeAsync hands to the completed handler as
        /// e.Results. GetOnlineLoginFileCabinetsCompletedEventArgs is built from that array, so the
        /// result has to stay at index 0.
        /// </summary>
        private object[] OnEndGetOnlineLoginFileCabinets(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<System.Guid, System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetHeader>> retVal = this.EndGetOnlineLoginFileCabinets(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// InvokeAsync posts this once the call ends, and state is the
        /// InvokeAsyncCompletedEventArgs it built. If no handler is subscribed, the result and any
        /// error are dropped without notice.
        /// </summary>
        private void OnGetOnlineLoginFileCabinetsCompleted(object state) {
            if ((this.GetOnlineLoginFileCabinetsCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOnlineLoginFileCabinetsCompleted(this, new GetOnlineLoginFileCabinetsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState. Callers that run several of these calls at once and need to
        /// tell the completions apart must use the overload that takes userState.
        /// </summary>
        public void GetOnlineLoginFileCabinetsAsync(ClientServiceSession session, string login, string password) {
            this.GetOnlineLoginFileCabinetsAsync(session, login, password, null);
        }

        /// <summary>
        /// The three delegates are created on first use and cached in fields, so later calls reuse
        /// the same instances. InvokeAsync captures the current synchronization context when it is
        /// called. The Completed event is therefore raised through that context, for example on the
        /// UI thread if the call starts there.
        /// </summary>
        public void GetOnlineLoginFileCabinetsAsync(ClientServiceSession session, string login, string password, object userState) {
            if ((this.onBeginGetOnlineLoginFileCabinetsDelegate == null)) {
                this.onBeginGetOnlineLoginFileCabinetsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetOnlineLoginFileCabinets);
            }
            if ((this.onEndGetOnlineLoginFileCabinetsDelegate == null)) {
                this.onEndGetOnlineLoginFileCabinetsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetOnlineLoginFileCabinets);
            }
            if ((this.onGetOnlineLoginFileCabinetsCompletedDelegate == null)) {
                this.onGetOnlineLoginFileCabinetsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOnlineLoginFileCabinetsCompleted);
            }
            // The order session, login, password here defines the indices read back in
            // OnBeginGetOnlineLoginFileCabinets.
            base.InvokeAsync(this.onBeginGetOnlineLoginFileCabinetsDelegate, new object[] {
                        session,
                        login,
                        password}, this.onEndGetOnlineLoginFileCabinetsDelegate, this.onGetOnlineLoginFileCabinetsCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] System.IAsyncResult ISettingsService.BeginChangeOnlineLoginPassword(ChangeOnlineLoginPasswordRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeOnlineLoginPassword(request, callback, asyncState);
        }

        /// <summary>
        /// The request carries only session, login and newPassword.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] private System.IAsyncResult BeginChangeOnlineLoginPassword(ClientServiceSession session, string login, string newPassword, System.AsyncCallback callback, object asyncState) {
            ChangeOnlineLoginPasswordRequest inValue = new ChangeOnlineLoginPasswordRequest();
            inValue.session = session;
            inValue.login = login;
            inValue.newPassword = newPassword;
            return ((ISettingsService)(this)).BeginChangeOnlineLoginPassword(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] ChangeOnlineLoginPasswordResponse ISettingsService.EndChangeOnlineLoginPassword(System.IAsyncResult result) {
            return base.Channel.EndChangeOnlineLoginPassword(result);
        }

        /// <summary>
        /// The response carries no result. It is discarded, but the End call still completes the
        /// operation and surfaces faults.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] private void EndChangeOnlineLoginPassword(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndChangeOnlineLoginPassword(result);
        }

        /// <summary>
        /// Index order must match the array in ChangeOnlineLoginPasswordAsync: session, login,
        /// newPassword. The last two are both strings, so a swap compiles and runs without any cast
        /// failure.
        /// </summary>
        private System.IAsyncResult OnBeginChangeOnlineLoginPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            string login = ((string)(inValues[1]));
            string newPassword = ((string)(inValues[2]));
            return this.BeginChangeOnlineLoginPassword(session, login, newPassword, callback, asyncState);
        }

        /// <summary>
        /// The operation has no return value, so null is handed back as Results. The completed
        /// handler matches this by raising plain AsyncCompletedEventArgs. End must still be called:
        /// it completes the asynchronous call, and it rethrows any service fault so that
        /// InvokeAsync can report it through e.Error.
        /// </summary>
        private object[] OnEndChangeOnlineLoginPassword(System.IAsyncResult result) {
            this.EndChangeOnlineLoginPassword(result);
            return null;
        }

        /// <summary>
        /// The operation has no result, so the event uses AsyncCompletedEventArgs rather than a
        /// typed class. A null e.Error is the only success signal this event gives.
        /// </summary>
        private void OnChangeOnlineLoginPasswordCompleted(object state) {
            if ((this.ChangeOnlineLoginPasswordCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.ChangeOnlineLoginPasswordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ChangeOnlineLoginPasswordAsync(ClientServiceSession session, string login, string newPassword) {
            this.ChangeOnlineLoginPasswordAsync(session, login, newPassword, null);
        }

        /// <summary>
        /// Same lazy creation of the begin, end and completed delegates as the other operations.
        /// Each delegate is built once per client instance and reused.
        /// </summary>
        public void ChangeOnlineLoginPasswordAsync(ClientServiceSession session, string login, string newPassword, object userState) {
            if ((this.onBeginChangeOnlineLoginPasswordDelegate == null)) {
                this.onBeginChangeOnlineLoginPasswordDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginChangeOnlineLoginPassword);
            }
            if ((this.onEndChangeOnlineLoginPasswordDelegate == null)) {
                this.onEndChangeOnlineLoginPasswordDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndChangeOnlineLoginPassword);
            }
            if ((this.onChangeOnlineLoginPasswordCompletedDelegate == null)) {
                this.onChangeOnlineLoginPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeOnlineLoginPasswordCompleted);
            }
            // The order session, login, newPassword here defines the indices read back in
            // OnBeginChangeOnlineLoginPassword.
            base.InvokeAsync(this.onBeginChangeOnlineLoginPasswordDelegate, new object[] {
                        session,
                        login,
                        newPassword}, this.onEndChangeOnlineLoginPasswordDelegate, this.onChangeOnlineLoginPasswordCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] System.IAsyncResult ISettingsService.BeginGetOnlineLoginsByEMail(GetOnlineLoginsByEMailRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOnlineLoginsByEMail(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] private System.IAsyncResult BeginGetOnlineLoginsByEMail(ClientServiceSession session, string email, System.AsyncCallback callback, object asyncState) {
            // email is the only filter sent with the session. The result is a collection of login
            // strings, which may contain zero, one or several logins.
            GetOnlineLoginsByEMailRequest inValue = new GetOnlineLoginsByEMailRequest();
            inValue.session = session;
            inValue.email = email;
            return ((ISettingsService)(this)).BeginGetOnlineLoginsByEMail(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] GetOnlineLoginsByEMailResponse ISettingsService.EndGetOnlineLoginsByEMail(System.IAsyncResult result) {
            return base.Channel.EndGetOnlineLoginsByEMail(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] private System.Collections.ObjectModel.ObservableCollection<string> EndGetOnlineLoginsByEMail(System.IAsyncResult result) {
            GetOnlineLoginsByEMailResponse retVal = ((ISettingsService)(this)).EndGetOnlineLoginsByEMail(result);
            return retVal.GetOnlineLoginsByEMailResult;
        }

        /// <summary>
        /// Index order must match GetOnlineLoginsByEMailAsync: session at 0, email at 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetOnlineLoginsByEMail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            string email = ((string)(inValues[1]));
            return this.BeginGetOnlineLoginsByEMail(session, email, callback, asyncState);
        }

        /// <summary>
        /// The login collection is placed at index 0, where
        /// GetOnlineLoginsByEMailCompletedEventArgs expects it.
        /// </summary>
        private object[] OnEndGetOnlineLoginsByEMail(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<string> retVal = this.EndGetOnlineLoginsByEMail(result);
            return new object[] {
                    retVal};
        }

        private void OnGetOnlineLoginsByEMailCompleted(object state) {
            if ((this.GetOnlineLoginsByEMailCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOnlineLoginsByEMailCompleted(this, new GetOnlineLoginsByEMailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetOnlineLoginsByEMailAsync(ClientServiceSession session, string email) {
            this.GetOnlineLoginsByEMailAsync(session, email, null);
        }

        /// <summary>
        /// The delegates are cached on first use. The session and email order in the array fixes
        /// the indices used in OnBeginGetOnlineLoginsByEMail.
        /// </summary>
        public void GetOnlineLoginsByEMailAsync(ClientServiceSession session, string email, object userState) {
            if ((this.onBeginGetOnlineLoginsByEMailDelegate == null)) {
                this.onBeginGetOnlineLoginsByEMailDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetOnlineLoginsByEMail);
            }
            if ((this.onEndGetOnlineLoginsByEMailDelegate == null)) {
                this.onEndGetOnlineLoginsByEMailDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetOnlineLoginsByEMail);
            }
            if ((this.onGetOnlineLoginsByEMailCompletedDelegate == null)) {
                this.onGetOnlineLoginsByEMailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOnlineLoginsByEMailCompleted);
            }
            base.InvokeAsync(this.onBeginGetOnlineLoginsByEMailDelegate, new object[] {
                        session,
                        email}, this.onEndGetOnlineLoginsByEMailDelegate, this.onGetOnlineLoginsByEMailCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] System.IAsyncResult ISettingsService.BeginGetAttachedOrganizations(GetAttachedOrganizationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAttachedOrganizations(request, callback, asyncState);
        }

        /// <summary>
        /// Sends the login together with the session. The result lists the OrganizationHeader items
        /// attached to that login.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] private System.IAsyncResult BeginGetAttachedOrganizations(ClientServiceSession session, string login, System.AsyncCallback callback, object asyncState) {
            GetAttachedOrganizationsRequest inValue = new GetAttachedOrganizationsRequest();
            inValue.session = session;
            inValue.login = login;
            return ((ISettingsService)(this)).BeginGetAttachedOrganizations(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] GetAttachedOrganizationsResponse ISettingsService.EndGetAttachedOrganizations(System.IAsyncResult result) {
            return base.Channel.EndGetAttachedOrganizations(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.OrganizationHeader> EndGetAttachedOrganizations(System.IAsyncResult result) {
            GetAttachedOrganizationsResponse retVal = ((ISettingsService)(this)).EndGetAttachedOrganizations(result);
            return retVal.GetAttachedOrganizationsResult;
        }

        /// <summary>
        /// Index order must match GetAttachedOrganizationsAsync: session at 0, login at 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetAttachedOrganizations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            string login = ((string)(inValues[1]));
            return this.BeginGetAttachedOrganizations(session, login, callback, asyncState);
        }

        /// <summary>
        /// The organization headers are placed at index 0, where
        /// GetAttachedOrganizationsCompletedEventArgs expects them.
        /// </summary>
        private object[] OnEndGetAttachedOrganizations(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.OrganizationHeader> retVal = this.EndGetAttachedOrganizations(result);
            return new object[] {
                    retVal};
        }

        private void OnGetAttachedOrganizationsCompleted(object state) {
            if ((this.GetAttachedOrganizationsCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAttachedOrganizationsCompleted(this, new GetAttachedOrganizationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAttachedOrganizationsAsync(ClientServiceSession session, string login) {
            this.GetAttachedOrganizationsAsync(session, login, null);
        }

        /// <summary>
        /// The delegates are cached on first use. The session and login order in the array fixes
        /// the indices used in OnBeginGetAttachedOrganizations.
        /// </summary>
        public void GetAttachedOrganizationsAsync(ClientServiceSession session, string login, object userState) {
            if ((this.onBeginGetAttachedOrganizationsDelegate == null)) {
                this.onBeginGetAttachedOrganizationsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetAttachedOrganizations);
            }
            if ((this.onEndGetAttachedOrganizationsDelegate == null)) {
                this.onEndGetAttachedOrganizationsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetAttachedOrganizations);
            }
            if ((this.onGetAttachedOrganizationsCompletedDelegate == null)) {
                this.onGetAttachedOrganizationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAttachedOrganizationsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAttachedOrganizationsDelegate, new object[] {
                        session,
                        login}, this.onEndGetAttachedOrganizationsDelegate, this.onGetAttachedOrganizationsCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] System.IAsyncResult ISettingsService.BeginServerLogin(ServerLoginRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginServerLogin(request, callback, asyncState);
        }

        /// <summary>
        /// Unlike most operations here, this takes no session. It returns the ClientServiceSession
        /// that the other operations take as their first argument.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] private System.IAsyncResult BeginServerLogin(string userName, string password, System.AsyncCallback callback, object asyncState) {
            ServerLoginRequest inValue = new ServerLoginRequest();
            inValue.userName = userName;
            inValue.password = password;
            return ((ISettingsService)(this)).BeginServerLogin(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] ServerLoginResponse ISettingsService.EndServerLogin(System.IAsyncResult result) {
            return base.Channel.EndServerLogin(result);
        }

        /// <summary>
        /// ServerLoginResult is passed on unchanged, so whatever session object the service
        /// returns, including null, reaches the caller as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] private ClientServiceSession EndServerLogin(System.IAsyncResult result) {
            ServerLoginResponse retVal = ((ISettingsService)(this)).EndServerLogin(result);
            return retVal.ServerLoginResult;
        }

        /// <summary>
        /// Index order must match ServerLoginAsync: userName at 0, password at 1. Both are strings,
        /// so a mismatch is not caught by the casts.
        /// </summary>
        private System.IAsyncResult OnBeginServerLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginServerLogin(userName, password, callback, asyncState);
        }

        /// <summary>
        /// The session is placed at index 0, where ServerLoginCompletedEventArgs expects it.
        /// </summary>
        private object[] OnEndServerLogin(System.IAsyncResult result) {
            ClientServiceSession retVal = this.EndServerLogin(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// ServerLoginCompletedEventArgs wraps e.Results, whose element 0 is the session produced
        /// by OnEndServerLogin.
        /// </summary>
        private void OnServerLoginCompleted(object state) {
            if ((this.ServerLoginCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.ServerLoginCompleted(this, new ServerLoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState, so every completion of this call looks the same to the handler.
        /// </summary>
        public void ServerLoginAsync(string userName, string password) {
            this.ServerLoginAsync(userName, password, null);
        }

        public void ServerLoginAsync(string userName, string password, object userState) {
            if ((this.onBeginServerLoginDelegate == null)) {
                this.onBeginServerLoginDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginServerLogin);
            }
            if ((this.onEndServerLoginDelegate == null)) {
                this.onEndServerLoginDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndServerLogin);
            }
            if ((this.onServerLoginCompletedDelegate == null)) {
                this.onServerLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnServerLoginCompleted);
            }
            // The order userName, password here defines the indices read back in
            // OnBeginServerLogin.
            base.InvokeAsync(this.onBeginServerLoginDelegate, new object[] {
                        userName,
                        password}, this.onEndServerLoginDelegate, this.onServerLoginCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] System.IAsyncResult ISettingsService.BeginGetAvailableOrganizations(GetAvailableOrganizationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAvailableOrganizations(request, callback, asyncState);
        }

        /// <summary>
        /// Takes login and password instead of a session, so it needs no prior ServerLogin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] private System.IAsyncResult BeginGetAvailableOrganizations(string login, string password, System.AsyncCallback callback, object asyncState) {
            GetAvailableOrganizationsRequest inValue = new GetAvailableOrganizationsRequest();
            inValue.login = login;
            inValue.password = password;
            return ((ISettingsService)(this)).BeginGetAvailableOrganizations(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] GetAvailableOrganizationsResponse ISettingsService.EndGetAvailableOrganizations(System.IAsyncResult result) {
            return base.Channel.EndGetAvailableOrganizations(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.OrganizationHeader> EndGetAvailableOrganizations(System.IAsyncResult result) {
            GetAvailableOrganizationsResponse retVal = ((ISettingsService)(this)).EndGetAvailableOrganizations(result);
            return retVal.GetAvailableOrganizationsResult;
        }

        /// <summary>
        /// Index order must match GetAvailableOrganizationsAsync: login at 0, password at 1. As
        /// with the other string pairs, a swap goes unnoticed here.
        /// </summary>
        private System.IAsyncResult OnBeginGetAvailableOrganizations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string login = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetAvailableOrganizations(login, password, callback, asyncState);
        }

        /// <summary>
        /// The organization headers are placed at index 0, where
        /// GetAvailableOrganizationsCompletedEventArgs expects them.
        /// </summary>
        private object[] OnEndGetAvailableOrganizations(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.OrganizationHeader> retVal = this.EndGetAvailableOrganizations(result);
            return new object[] {
                    retVal};
        }

        private void OnGetAvailableOrganizationsCompleted(object state) {
            if ((this.GetAvailableOrganizationsCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAvailableOrganizationsCompleted(this, new GetAvailableOrganizationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAvailableOrganizationsAsync(string login, string password) {
            this.GetAvailableOrganizationsAsync(login, password, null);
        }

        public void GetAvailableOrganizationsAsync(string login, string password, object userState) {
            if ((this.onBeginGetAvailableOrganizationsDelegate == null)) {
                this.onBeginGetAvailableOrganizationsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetAvailableOrganizations);
            }
            if ((this.onEndGetAvailableOrganizationsDelegate == null)) {
                this.onEndGetAvailableOrganizationsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetAvailableOrganizations);
            }
            if ((this.onGetAvailableOrganizationsCompletedDelegate == null)) {
                this.onGetAvailableOrganizationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAvailableOrganizationsCompleted);
            }
            // The order login, password here defines the indices read back in
            // OnBeginGetAvailableOrganizations.
            base.InvokeAsync(this.onBeginGetAvailableOrganizationsDelegate, new object[] {
                        login,
                        password}, this.onEndGetAvailableOrganizationsDelegate, this.onGetAvailableOrganizationsCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] System.IAsyncResult ISettingsService.BeginGetOrganizationHeaders(GetOrganizationHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOrganizationHeaders(request, callback, asyncState);
        }

        /// <summary>
        /// The same OrganizationQuery type drives GetOrganizations. This call yields
        /// OrganizationHeader items, whereas GetOrganizations yields OrganizationSettings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] private System.IAsyncResult BeginGetOrganizationHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.OrganizationQuery query, System.AsyncCallback callback, object asyncState) {
            GetOrganizationHeadersRequest inValue = new GetOrganizationHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetOrganizationHeaders(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] GetOrganizationHeadersResponse ISettingsService.EndGetOrganizationHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetOrganizationHeaders(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.OrganizationHeader> EndGetOrganizationHeaders(System.IAsyncResult result) {
            GetOrganizationHeadersResponse retVal = ((ISettingsService)(this)).EndGetOrganizationHeaders(result);
            return retVal.GetOrganizationHeadersResult;
        }

        /// <summary>
        /// Index order must match GetOrganizationHeadersAsync: session at 0, query at 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetOrganizationHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Organization.OrganizationQuery query = ((RalviVik.WAFServices.DataContracts.Organization.OrganizationQuery)(inValues[1]));
            return this.BeginGetOrganizationHeaders(session, query, callback, asyncState);
        }

        /// <summary>
        /// The organization headers are placed at index 0, where
        /// GetOrganizationHeadersCompletedEventArgs expects them.
        /// </summary>
        private object[] OnEndGetOrganizationHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.OrganizationHeader> retVal = this.EndGetOrganizationHeaders(result);
            return new object[] {
                    retVal};
        }

        private void OnGetOrganizationHeadersCompleted(object state) {
            if ((this.GetOrganizationHeadersCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOrganizationHeadersCompleted(this, new GetOrganizationHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetOrganizationHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.OrganizationQuery query) {
            this.GetOrganizationHeadersAsync(session, query, null);
        }

        /// <summary>
        /// The delegates are cached on first use. The session and query order in the array fixes
        /// the indices used in OnBeginGetOrganizationHeaders.
        /// </summary>
        public void GetOrganizationHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.OrganizationQuery query, object userState) {
            if ((this.onBeginGetOrganizationHeadersDelegate == null)) {
                this.onBeginGetOrganizationHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetOrganizationHeaders);
            }
            if ((this.onEndGetOrganizationHeadersDelegate == null)) {
                this.onEndGetOrganizationHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetOrganizationHeaders);
            }
            if ((this.onGetOrganizationHeadersCompletedDelegate == null)) {
                this.onGetOrganizationHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOrganizationHeadersCompleted);
            }
            base.InvokeAsync(this.onBeginGetOrganizationHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetOrganizationHeadersDelegate, this.onGetOrganizationHeadersCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] System.IAsyncResult ISettingsService.BeginGetOrganizations(GetOrganizationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOrganizations(request, callback, asyncState);
        }

        /// <summary>
        /// Uses the same session and query pair as GetOrganizationHeaders, but the response holds
        /// OrganizationSettings rather than headers.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] private System.IAsyncResult BeginGetOrganizations(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.OrganizationQuery query, System.AsyncCallback callback, object asyncState) {
            GetOrganizationsRequest inValue = new GetOrganizationsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetOrganizations(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] GetOrganizationsResponse ISettingsService.EndGetOrganizations(System.IAsyncResult result) {
            return base.Channel.EndGetOrganizations(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)] private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.OrganizationSettings> EndGetOrganizations(System.IAsyncResult result) {
            GetOrganizationsResponse retVal = ((ISettingsService)(this)).EndGetOrganizations(result);
            return retVal.GetOrganizationsResult;
        }

        /// <summary>
        /// session is read from index 0 and query from index 1, the same layout
        /// GetOrganizationHeaders uses.
        /// </summary>
        private System.IAsyncResult OnBeginGetOrganizations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Organization.OrganizationQuery query = ((RalviVik.WAFServices.DataContracts.Organization.OrganizationQuery)(inValues[1]));
            return this.BeginGetOrganizations(session, query, callback, asyncState);
        }

        /// <summary>
        /// The result sits at index 0 of the returned array, the same convention every other
        /// operation here follows for e.Results.
        /// </summary>
        private object[] OnEndGetOrganizations(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.OrganizationSettings> retVal = this.EndGetOrganizations(result);
            return new object[] {
                    retVal};
        }
    }
}
