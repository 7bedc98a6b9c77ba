namespace RalviVik.WAFServices.Clients {
    /// <remarks/>
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {
        
        // The events of this slice (GetImapConnectionHeadersCompleted to CloseCompleted) are declared in SettingsServiceClient.cs.
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginLogin(LoginRequest request, System.AsyncCallback callback, object asyncState) {
            // Explicit interface members forward straight to base.Channel, the proxy that
            // ClientBase builds. The EditorBrowsable Advanced attribute only hides them from
            // default IntelliSense listings.
            return base.Channel.BeginLogin(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the loose arguments into a LoginRequest message. The cast to ISettingsService is
        /// required because the overload that takes a request is an explicit interface member and
        /// cannot be reached through this alone.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginLogin(string userName, string password, string organization, System.AsyncCallback callback, object asyncState) {
            LoginRequest inValue = new LoginRequest();
            inValue.userName = userName;
            inValue.password = password;
            inValue.organization = organization;
            return ((ISettingsService)(this)).BeginLogin(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginResponse RalviVik.WAFServices.Clients.ISettingsService.EndLogin(System.IAsyncResult result) {
            return base.Channel.EndLogin(result);
        }
        
        /// <summary>
        /// Unwraps LoginResult so that callers get the ClientServiceSession itself rather than the
        /// response message. A fault returned by the service is raised from the channel's EndLogin
        /// call at this point.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ClientServiceSession EndLogin(System.IAsyncResult result) {
            LoginResponse retVal = ((ISettingsService)(this)).EndLogin(result);
            return retVal.LoginResult;
        }
        
        /// <summary>
        /// The indexes must follow the order LoginAsync packs the array: userName, password,
        /// organization. All three are strings, so swapping the order in only one place still
        /// compiles and runs, but the service then receives the password as the user name.
        /// </summary>
        private System.IAsyncResult OnBeginLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string organization = ((string)(inValues[2]));
            return this.BeginLogin(userName, password, organization, callback, asyncState);
        }
        
        /// <summary>
        /// This single element becomes e.Results, which is passed unchanged into
        /// LoginCompletedEventArgs.
        /// </summary>
        private object[] OnEndLogin(System.IAsyncResult result) {
            ClientServiceSession retVal = this.EndLogin(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// ClientBase posts this through the synchronization context that was current when
        /// LoginAsync was called. In a UI application the handler therefore runs on the UI thread.
        /// </summary>
        private void OnLoginCompleted(object state) {
            // If nothing is subscribed, the result is dropped, and any error with it.
            if ((this.LoginCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.LoginCompleted(this, new LoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LoginAsync(string userName, string password, string organization) {
            // Passes a null userState, so handlers see a null UserState and cannot tell
            // overlapping calls apart.
            this.LoginAsync(userName, password, organization, null);
        }
        
        /// <remarks/>
        public void LoginAsync(string userName, string password, string organization, object userState) {
            // The three delegates are created on the first call and reused by every later call on
            // this client instance.
            if ((this.onBeginLoginDelegate == null)) {
                this.onBeginLoginDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginLogin);
            }
            if ((this.onEndLoginDelegate == null)) {
                this.onEndLoginDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndLogin);
            }
            if ((this.onLoginCompletedDelegate == null)) {
                this.onLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginCompleted);
            }
            // Returns at once, and the result arrives only through LoginCompleted. ClientBase
            // catches exceptions from the begin and end steps, including service faults, and hands
            // them to the handler as e.Error instead of throwing them here.
            base.InvokeAsync(this.onBeginLoginDelegate, new object[] {
                        userName,
                        password,
                        organization}, this.onEndLoginDelegate, this.onLoginCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginLoginWithToken(LoginWithTokenRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoginWithToken(request, callback, asyncState);
        }
        
        /// <summary>
        /// Only the token is sent; no user name, password or organization goes into this request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginLoginWithToken(string token, System.AsyncCallback callback, object asyncState) {
            LoginWithTokenRequest inValue = new LoginWithTokenRequest();
            inValue.token = token;
            return ((ISettingsService)(this)).BeginLoginWithToken(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginWithTokenResponse RalviVik.WAFServices.Clients.ISettingsService.EndLoginWithToken(System.IAsyncResult result) {
            return base.Channel.EndLoginWithToken(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ClientServiceSession EndLoginWithToken(System.IAsyncResult result) {
            LoginWithTokenResponse retVal = ((ISettingsService)(this)).EndLoginWithToken(result);
            return retVal.LoginWithTokenResult;
        }
        
        /// <summary>
        /// Slot 0 must hold the token, matching the one-element array that LoginWithTokenAsync
        /// builds.
        /// </summary>
        private System.IAsyncResult OnBeginLoginWithToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            return this.BeginLoginWithToken(token, callback, asyncState);
        }
        
        private object[] OnEndLoginWithToken(System.IAsyncResult result) {
            // The session is the sole element of e.Results, as it is for the other login calls.
            ClientServiceSession retVal = this.EndLoginWithToken(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Like the other completion handlers, this drops the result when LoginWithTokenCompleted
        /// has no subscribers.
        /// </summary>
        private void OnLoginWithTokenCompleted(object state) {
            if ((this.LoginWithTokenCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.LoginWithTokenCompleted(this, new LoginWithTokenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LoginWithTokenAsync(string token) {
            this.LoginWithTokenAsync(token, null);
        }
        
        /// <remarks/>
        public void LoginWithTokenAsync(string token, object userState) {
            if ((this.onBeginLoginWithTokenDelegate == null)) {
                this.onBeginLoginWithTokenDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginLoginWithToken);
            }
            if ((this.onEndLoginWithTokenDelegate == null)) {
                this.onEndLoginWithTokenDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndLoginWithToken);
            }
            if ((this.onLoginWithTokenCompletedDelegate == null)) {
                this.onLoginWithTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginWithTokenCompleted);
            }
            base.InvokeAsync(this.onBeginLoginWithTokenDelegate, new object[] {
                        token}, this.onEndLoginWithTokenDelegate, this.onLoginWithTokenCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginLoginWithWindowsAuthentication(LoginWithWindowsAuthenticationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoginWithWindowsAuthentication(request, callback, asyncState);
        }
        
        /// <summary>
        /// Only the organization travels in this request; no user name or password is packed here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginLoginWithWindowsAuthentication(string organization, System.AsyncCallback callback, object asyncState) {
            LoginWithWindowsAuthenticationRequest inValue = new LoginWithWindowsAuthenticationRequest();
            inValue.organization = organization;
            return ((ISettingsService)(this)).BeginLoginWithWindowsAuthentication(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginWithWindowsAuthenticationResponse RalviVik.WAFServices.Clients.ISettingsService.EndLoginWithWindowsAuthentication(System.IAsyncResult result) {
            return base.Channel.EndLoginWithWindowsAuthentication(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ClientServiceSession EndLoginWithWindowsAuthentication(System.IAsyncResult result) {
            LoginWithWindowsAuthenticationResponse retVal = ((ISettingsService)(this)).EndLoginWithWindowsAuthentication(result);
            return retVal.LoginWithWindowsAuthenticationResult;
        }
        
        /// <summary>
        /// Slot 0 must hold the organization, matching LoginWithWindowsAuthenticationAsync.
        /// </summary>
        private System.IAsyncResult OnBeginLoginWithWindowsAuthentication(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string organization = ((string)(inValues[0]));
            return this.BeginLoginWithWindowsAuthentication(organization, callback, asyncState);
        }
        
        private object[] OnEndLoginWithWindowsAuthentication(System.IAsyncResult result) {
            ClientServiceSession retVal = this.EndLoginWithWindowsAuthentication(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoginWithWindowsAuthenticationCompleted(object state) {
            if ((this.LoginWithWindowsAuthenticationCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.LoginWithWindowsAuthenticationCompleted(this, new LoginWithWindowsAuthenticationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LoginWithWindowsAuthenticationAsync(string organization) {
            this.LoginWithWindowsAuthenticationAsync(organization, null);
        }
        
        /// <remarks/>
        public void LoginWithWindowsAuthenticationAsync(string organization, object userState) {
            if ((this.onBeginLoginWithWindowsAuthenticationDelegate == null)) {
                this.onBeginLoginWithWindowsAuthenticationDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginLoginWithWindowsAuthentication);
            }
            if ((this.onEndLoginWithWindowsAuthenticationDelegate == null)) {
                this.onEndLoginWithWindowsAuthenticationDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndLoginWithWindowsAuthentication);
            }
            if ((this.onLoginWithWindowsAuthenticationCompletedDelegate == null)) {
                this.onLoginWithWindowsAuthenticationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginWithWindowsAuthenticationCompleted);
            }
            base.InvokeAsync(this.onBeginLoginWithWindowsAuthenticationDelegate, new object[] {
                        organization}, this.onEndLoginWithWindowsAuthenticationDelegate, this.onLoginWithWindowsAuthenticationCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginLoginWithOnlineAuthentication(LoginWithOnlineAuthenticationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoginWithOnlineAuthentication(request, callback, asyncState);
        }
        
        /// <summary>
        /// Same shape as Login, but the request field is named login rather than userName.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginLoginWithOnlineAuthentication(string login, string password, string organization, System.AsyncCallback callback, object asyncState) {
            LoginWithOnlineAuthenticationRequest inValue = new LoginWithOnlineAuthenticationRequest();
            inValue.login = login;
            inValue.password = password;
            inValue.organization = organization;
            return ((ISettingsService)(this)).BeginLoginWithOnlineAuthentication(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginWithOnlineAuthenticationResponse RalviVik.WAFServices.Clients.ISettingsService.EndLoginWithOnlineAuthentication(System.IAsyncResult result) {
            return base.Channel.EndLoginWithOnlineAuthentication(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ClientServiceSession EndLoginWithOnlineAuthentication(System.IAsyncResult result) {
            LoginWithOnlineAuthenticationResponse retVal = ((ISettingsService)(this)).EndLoginWithOnlineAuthentication(result);
            return retVal.LoginWithOnlineAuthenticationResult;
        }
        
        /// <summary>
        /// The order must be login, password, organization, as packed by
        /// LoginWithOnlineAuthenticationAsync. As with Login, all three are strings, so a mismatch
        /// would not be caught.
        /// </summary>
        private System.IAsyncResult OnBeginLoginWithOnlineAuthentication(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string login = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string organization = ((string)(inValues[2]));
            return this.BeginLoginWithOnlineAuthentication(login, password, organization, callback, asyncState);
        }
        
        private object[] OnEndLoginWithOnlineAuthentication(System.IAsyncResult result) {
            ClientServiceSession retVal = this.EndLoginWithOnlineAuthentication(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no subscriber, both the session and any error are discarded.
        /// </summary>
        private void OnLoginWithOnlineAuthenticationCompleted(object state) {
            if ((this.LoginWithOnlineAuthenticationCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.LoginWithOnlineAuthenticationCompleted(this, new LoginWithOnlineAuthenticationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LoginWithOnlineAuthenticationAsync(string login, string password, string organization) {
            this.LoginWithOnlineAuthenticationAsync(login, password, organization, null);
        }
        
        /// <remarks/>
        public void LoginWithOnlineAuthenticationAsync(string login, string password, string organization, object userState) {
            if ((this.onBeginLoginWithOnlineAuthenticationDelegate == null)) {
                this.onBeginLoginWithOnlineAuthenticationDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginLoginWithOnlineAuthentication);
            }
            if ((this.onEndLoginWithOnlineAuthenticationDelegate == null)) {
                this.onEndLoginWithOnlineAuthenticationDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndLoginWithOnlineAuthentication);
            }
            if ((this.onLoginWithOnlineAuthenticationCompletedDelegate == null)) {
                this.onLoginWithOnlineAuthenticationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginWithOnlineAuthenticationCompleted);
            }
            base.InvokeAsync(this.onBeginLoginWithOnlineAuthenticationDelegate, new object[] {
                        login,
                        password,
                        organization}, this.onEndLoginWithOnlineAuthenticationDelegate, this.onLoginWithOnlineAuthenticationCompletedDelegate, userState);
        }
    }
}
