#pragma warning disable 1591

namespace RalviVik.WAFServices.Clients {
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>, RalviVik.WAFServices.Clients.ISettingsService {
        
        /// <summary>
        /// Explicit interface implementation that forwards to the channel. EditorBrowsable Advanced
        /// keeps it out of the default member lists in the editor.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginCreateLoginToken(RalviVik.WAFServices.Clients.CreateLoginTokenRequest request, System.AsyncCallback callback, object asyncState) {
            // Passes the request wrapper to the channel as is. The IAsyncResult returned here must
            // go to EndCreateLoginToken on this same client to finish the call.
            return base.Channel.BeginCreateLoginToken(request, callback, asyncState);
        }

        /// <summary>
        /// Wraps the flat session and details arguments into the request message that the interface
        /// method expects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginCreateLoginToken(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.TokenDetails details, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.CreateLoginTokenRequest inValue = new RalviVik.WAFServices.Clients.CreateLoginTokenRequest();
            inValue.session = session;
            inValue.details = details;
            // The cast is needed to reach the explicit interface implementation. Without it, the
            // call cannot see the overload that takes a CreateLoginTokenRequest, and it does not
            // compile.
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginCreateLoginToken(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.CreateLoginTokenResponse RalviVik.WAFServices.Clients.ISettingsService.EndCreateLoginToken(System.IAsyncResult result) {
            return base.Channel.EndCreateLoginToken(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndCreateLoginToken(System.IAsyncResult result) {
            // Unwraps the response message to its single result. Anything the channel's End throws
            // passes through here unchanged, and ClientBase.InvokeAsync reports it as e.Error
            // rather than to the caller of CreateLoginTokenAsync.
            RalviVik.WAFServices.Clients.CreateLoginTokenResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndCreateLoginToken(result);
            return retVal.CreateLoginTokenResult;
        }

        /// <summary>
        /// Unpacks the object array that CreateLoginTokenAsync passed to InvokeAsync and calls the
        /// typed begin overload.
        /// </summary>
        private System.IAsyncResult OnBeginCreateLoginToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.TokenDetails details = ((RalviVik.WAFServices.TokenDetails)(inValues[1]));
            return this.BeginCreateLoginToken(session, details, callback, asyncState);
        }

        /// <summary>
        /// This array becomes e.Results in the completed callback. The token string must sit at
        /// index 0 because that array is handed unchanged to CreateLoginTokenCompletedEventArgs.
        /// </summary>
        private object[] OnEndCreateLoginToken(System.IAsyncResult result) {
            string retVal = this.EndCreateLoginToken(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs through the SendOrPostCallback passed to ClientBase.InvokeAsync, with an
        /// InvokeAsyncCompletedEventArgs as state. If nobody has subscribed to
        /// CreateLoginTokenCompleted, the token and any error are both dropped without a trace.
        /// </summary>
        private void OnCreateLoginTokenCompleted(object state) {
            if ((this.CreateLoginTokenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateLoginTokenCompleted(this, new CreateLoginTokenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the call with a null userState, so e.UserState is null in
        /// CreateLoginTokenCompleted.
        /// </summary>
        public void CreateLoginTokenAsync(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.TokenDetails details) {
            this.CreateLoginTokenAsync(session, details, null);
        }
        
        public void CreateLoginTokenAsync(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.TokenDetails details, object userState) {
            // The three delegates are built on the first call only and kept in fields, so every
            // later call reuses the same instances.
            if ((this.onBeginCreateLoginTokenDelegate == null)) {
                this.onBeginCreateLoginTokenDelegate = new BeginOperationDelegate(this.OnBeginCreateLoginToken);
            }
            if ((this.onEndCreateLoginTokenDelegate == null)) {
                this.onEndCreateLoginTokenDelegate = new EndOperationDelegate(this.OnEndCreateLoginToken);
            }
            if ((this.onCreateLoginTokenCompletedDelegate == null)) {
                this.onCreateLoginTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateLoginTokenCompleted);
            }
            // The order of this array is the contract with OnBeginCreateLoginToken: session at 0,
            // details at 1. Changing one side alone makes the casts there fail.
            base.InvokeAsync(this.onBeginCreateLoginTokenDelegate, new object[] {
                        session,
                        details}, this.onEndCreateLoginTokenDelegate, this.onCreateLoginTokenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the Logoff request wrapper unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginLogoff(RalviVik.WAFServices.Clients.LogoffRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogoff(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginLogoff(RalviVik.WAFServices.ClientServiceSession session, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.LogoffRequest inValue = new RalviVik.WAFServices.Clients.LogoffRequest();
            inValue.session = session;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginLogoff(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.LogoffResponse RalviVik.WAFServices.Clients.ISettingsService.EndLogoff(System.IAsyncResult result) {
            return base.Channel.EndLogoff(result);
        }

        /// <summary>
        /// Returns nothing, but it must still run to complete the call. A fault from the service
        /// surfaces only when End is called.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndLogoff(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndLogoff(result);
        }

        /// <summary>
        /// Index 0 is the only slot, and it holds the session.
        /// </summary>
        private System.IAsyncResult OnBeginLogoff(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            return this.BeginLogoff(session, callback, asyncState);
        }

        /// <summary>
        /// Logoff has no result value, so null is returned. OnLogoffCompleted builds a plain
        /// AsyncCompletedEventArgs, which never reads Results.
        /// </summary>
        private object[] OnEndLogoff(System.IAsyncResult result) {
            this.EndLogoff(result);
            return null;
        }

        private void OnLogoffCompleted(object state) {
            if ((this.LogoffCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Logoff has no result, so plain AsyncCompletedEventArgs carries only the error,
                // the cancel flag and the user state.
                this.LogoffCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LogoffAsync(RalviVik.WAFServices.ClientServiceSession session) {
            this.LogoffAsync(session, null);
        }
        
        /// <summary>
        /// Returns before the service answers. The outcome, including failure, arrives only through
        /// LogoffCompleted.
        /// </summary>
        public void LogoffAsync(RalviVik.WAFServices.ClientServiceSession session, object userState) {
            if ((this.onBeginLogoffDelegate == null)) {
                this.onBeginLogoffDelegate = new BeginOperationDelegate(this.OnBeginLogoff);
            }
            if ((this.onEndLogoffDelegate == null)) {
                this.onEndLogoffDelegate = new EndOperationDelegate(this.OnEndLogoff);
            }
            if ((this.onLogoffCompletedDelegate == null)) {
                this.onLogoffCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoffCompleted);
            }
            // Session is the only argument, and OnBeginLogoff reads it back from index 0.
            base.InvokeAsync(this.onBeginLogoffDelegate, new object[] {
                        session}, this.onEndLogoffDelegate, this.onLogoffCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the Ping request wrapper unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginPing(RalviVik.WAFServices.Clients.PingRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPing(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginPing(RalviVik.WAFServices.ClientServiceSession session, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.PingRequest inValue = new RalviVik.WAFServices.Clients.PingRequest();
            inValue.session = session;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginPing(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.PingResponse RalviVik.WAFServices.Clients.ISettingsService.EndPing(System.IAsyncResult result) {
            return base.Channel.EndPing(result);
        }

        /// <summary>
        /// As with EndLogoff, this is called only for its side effect of completing the call and
        /// raising any fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndPing(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndPing(result);
        }

        /// <summary>
        /// Index 0 holds the session, as built in PingAsync.
        /// </summary>
        private System.IAsyncResult OnBeginPing(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            return this.BeginPing(session, callback, asyncState);
        }

        /// <summary>
        /// Ping has no result, so null is returned and PingCompleted gets plain
        /// AsyncCompletedEventArgs.
        /// </summary>
        private object[] OnEndPing(System.IAsyncResult result) {
            this.EndPing(result);
            return null;
        }

        private void OnPingCompleted(object state) {
            if ((this.PingCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PingAsync(RalviVik.WAFServices.ClientServiceSession session) {
            this.PingAsync(session, null);
        }
        
        /// <summary>
        /// Follows the same pattern as LogoffAsync. PingCompleted is the only place a failed ping
        /// shows up, as e.Error.
        /// </summary>
        public void PingAsync(RalviVik.WAFServices.ClientServiceSession session, object userState) {
            if ((this.onBeginPingDelegate == null)) {
                this.onBeginPingDelegate = new BeginOperationDelegate(this.OnBeginPing);
            }
            if ((this.onEndPingDelegate == null)) {
                this.onEndPingDelegate = new EndOperationDelegate(this.OnEndPing);
            }
            if ((this.onPingCompletedDelegate == null)) {
                this.onPingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPingCompleted);
            }
            base.InvokeAsync(this.onBeginPingDelegate, new object[] {
                        session}, this.onEndPingDelegate, this.onPingCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginAttachOnlineLogin(RalviVik.WAFServices.Clients.AttachOnlineLoginRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAttachOnlineLogin(request, callback, asyncState);
        }

        /// <summary>
        /// Copies session, login, password and createIfMissing into the request message, one field
        /// each.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginAttachOnlineLogin(RalviVik.WAFServices.ClientServiceSession session, string login, string password, bool createIfMissing, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.AttachOnlineLoginRequest inValue = new RalviVik.WAFServices.Clients.AttachOnlineLoginRequest();
            inValue.session = session;
            inValue.login = login;
            inValue.password = password;
            inValue.createIfMissing = createIfMissing;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginAttachOnlineLogin(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.AttachOnlineLoginResponse RalviVik.WAFServices.Clients.ISettingsService.EndAttachOnlineLogin(System.IAsyncResult result) {
            return base.Channel.EndAttachOnlineLogin(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndAttachOnlineLogin(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndAttachOnlineLogin(result);
        }

        /// <summary>
        /// Index 3 is unboxed straight to bool. The array must carry a boxed bool in that slot. A
        /// null or any other type there throws inside the begin step instead of reaching the
        /// service.
        /// </summary>
        private System.IAsyncResult OnBeginAttachOnlineLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            string login = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            bool createIfMissing = ((bool)(inValues[3]));
            return this.BeginAttachOnlineLogin(session, login, password, createIfMissing, callback, asyncState);
        }

        /// <summary>
        /// AttachOnlineLogin has no result, so the array is null. Errors still reach
        /// AttachOnlineLoginCompleted through e.Error.
        /// </summary>
        private object[] OnEndAttachOnlineLogin(System.IAsyncResult result) {
            this.EndAttachOnlineLogin(result);
            return null;
        }

        private void OnAttachOnlineLoginCompleted(object state) {
            if ((this.AttachOnlineLoginCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AttachOnlineLoginCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AttachOnlineLoginAsync(RalviVik.WAFServices.ClientServiceSession session, string login, string password, bool createIfMissing) {
            this.AttachOnlineLoginAsync(session, login, password, createIfMissing, null);
        }
        
        /// <summary>
        /// The five-argument overload carries userState through to e.UserState, so a handler can
        /// tell which call finished.
        /// </summary>
        public void AttachOnlineLoginAsync(RalviVik.WAFServices.ClientServiceSession session, string login, string password, bool createIfMissing, object userState) {
            if ((this.onBeginAttachOnlineLoginDelegate == null)) {
                this.onBeginAttachOnlineLoginDelegate = new BeginOperationDelegate(this.OnBeginAttachOnlineLogin);
            }
            if ((this.onEndAttachOnlineLoginDelegate == null)) {
                this.onEndAttachOnlineLoginDelegate = new EndOperationDelegate(this.OnEndAttachOnlineLogin);
            }
            if ((this.onAttachOnlineLoginCompletedDelegate == null)) {
                this.onAttachOnlineLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAttachOnlineLoginCompleted);
            }
            // createIfMissing is boxed into the array here and unboxed again in
            // OnBeginAttachOnlineLogin.
            base.InvokeAsync(this.onBeginAttachOnlineLoginDelegate, new object[] {
                        session,
                        login,
                        password,
                        createIfMissing}, this.onEndAttachOnlineLoginDelegate, this.onAttachOnlineLoginCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginDeAttachOnlineLogin(RalviVik.WAFServices.Clients.DeAttachOnlineLoginRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeAttachOnlineLogin(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeAttachOnlineLogin(RalviVik.WAFServices.ClientServiceSession session, string login, string password, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.DeAttachOnlineLoginRequest inValue = new RalviVik.WAFServices.Clients.DeAttachOnlineLoginRequest();
            inValue.session = session;
            inValue.login = login;
            inValue.password = password;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginDeAttachOnlineLogin(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.DeAttachOnlineLoginResponse RalviVik.WAFServices.Clients.ISettingsService.EndDeAttachOnlineLogin(System.IAsyncResult result) {
            return base.Channel.EndDeAttachOnlineLogin(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeAttachOnlineLogin(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndDeAttachOnlineLogin(result);
        }

        /// <summary>
        /// Index 1 is login and index 2 is password, matching the array in
        /// DeAttachOnlineLoginAsync. Both are strings, so swapping the order on one side only still
        /// runs and sends the values in each other's places.
        /// </summary>
        private System.IAsyncResult OnBeginDeAttachOnlineLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            string login = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return this.BeginDeAttachOnlineLogin(session, login, password, callback, asyncState);
        }

        /// <summary>
        /// DeAttachOnlineLogin has no result, so null is returned here.
        /// </summary>
        private object[] OnEndDeAttachOnlineLogin(System.IAsyncResult result) {
            this.EndDeAttachOnlineLogin(result);
            return null;
        }

        private void OnDeAttachOnlineLoginCompleted(object state) {
            if ((this.DeAttachOnlineLoginCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeAttachOnlineLoginCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeAttachOnlineLoginAsync(RalviVik.WAFServices.ClientServiceSession session, string login, string password) {
            this.DeAttachOnlineLoginAsync(session, login, password, null);
        }
        
        /// <summary>
        /// The userState given here comes back as e.UserState in DeAttachOnlineLoginCompleted.
        /// </summary>
        public void DeAttachOnlineLoginAsync(RalviVik.WAFServices.ClientServiceSession session, string login, string password, object userState) {
            if ((this.onBeginDeAttachOnlineLoginDelegate == null)) {
                this.onBeginDeAttachOnlineLoginDelegate = new BeginOperationDelegate(this.OnBeginDeAttachOnlineLogin);
            }
            if ((this.onEndDeAttachOnlineLoginDelegate == null)) {
                this.onEndDeAttachOnlineLoginDelegate = new EndOperationDelegate(this.OnEndDeAttachOnlineLogin);
            }
            if ((this.onDeAttachOnlineLoginCompletedDelegate == null)) {
                this.onDeAttachOnlineLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeAttachOnlineLoginCompleted);
            }
            // Array order is session, login, password. OnBeginDeAttachOnlineLogin reads those by
            // index.
            base.InvokeAsync(this.onBeginDeAttachOnlineLoginDelegate, new object[] {
                        session,
                        login,
                        password}, this.onEndDeAttachOnlineLoginDelegate, this.onDeAttachOnlineLoginCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginExistOnlineLogin(RalviVik.WAFServices.Clients.ExistOnlineLoginRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExistOnlineLogin(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginExistOnlineLogin(RalviVik.WAFServices.ClientServiceSession session, string login, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.ExistOnlineLoginRequest inValue = new RalviVik.WAFServices.Clients.ExistOnlineLoginRequest();
            inValue.session = session;
            inValue.login = login;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginExistOnlineLogin(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.ExistOnlineLoginResponse RalviVik.WAFServices.Clients.ISettingsService.EndExistOnlineLogin(System.IAsyncResult result) {
            return base.Channel.EndExistOnlineLogin(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndExistOnlineLogin(System.IAsyncResult result) {
            // Unwraps the bool result from the response message. Exceptions from the channel pass
            // through here unchanged.
            RalviVik.WAFServices.Clients.ExistOnlineLoginResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndExistOnlineLogin(result);
            return retVal.ExistOnlineLoginResult;
        }

        /// <summary>
        /// Index 1 is the login string, cast back from the array built in ExistOnlineLoginAsync.
        /// </summary>
        private System.IAsyncResult OnBeginExistOnlineLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            string login = ((string)(inValues[1]));
            return this.BeginExistOnlineLogin(session, login, callback, asyncState);
        }

        /// <summary>
        /// The bool is boxed into slot 0, which is the slot ExistOnlineLoginCompletedEventArgs
        /// receives as Results.
        /// </summary>
        private object[] OnEndExistOnlineLogin(System.IAsyncResult result) {
            bool retVal = this.EndExistOnlineLogin(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// With no subscriber to ExistOnlineLoginCompleted, the answer and any error are discarded.
        /// </summary>
        private void OnExistOnlineLoginCompleted(object state) {
            if ((this.ExistOnlineLoginCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ExistOnlineLoginCompleted(this, new ExistOnlineLoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ExistOnlineLoginAsync(RalviVik.WAFServices.ClientServiceSession session, string login) {
            this.ExistOnlineLoginAsync(session, login, null);
        }
        
        /// <summary>
        /// The userState given here comes back as e.UserState in ExistOnlineLoginCompleted.
        /// </summary>
        public void ExistOnlineLoginAsync(RalviVik.WAFServices.ClientServiceSession session, string login, object userState) {
            if ((this.onBeginExistOnlineLoginDelegate == null)) {
                this.onBeginExistOnlineLoginDelegate = new BeginOperationDelegate(this.OnBeginExistOnlineLogin);
            }
            if ((this.onEndExistOnlineLoginDelegate == null)) {
                this.onEndExistOnlineLoginDelegate = new EndOperationDelegate(this.OnEndExistOnlineLogin);
            }
            if ((this.onExistOnlineLoginCompletedDelegate == null)) {
                this.onExistOnlineLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExistOnlineLoginCompleted);
            }
            // Array order is session, login, matching the reads in OnBeginExistOnlineLogin.
            base.InvokeAsync(this.onBeginExistOnlineLoginDelegate, new object[] {
                        session,
                        login}, this.onEndExistOnlineLoginDelegate, this.onExistOnlineLoginCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginRenameOnlineLogin(RalviVik.WAFServices.Clients.RenameOnlineLoginRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRenameOnlineLogin(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginRenameOnlineLogin(RalviVik.WAFServices.ClientServiceSession session, string oldLogin, string password, string newLogin, System.AsyncCallback callback, object asyncState) {
            // Both the old and the new login go in the same request, together with the password.
            RalviVik.WAFServices.Clients.RenameOnlineLoginRequest inValue = new RalviVik.WAFServices.Clients.RenameOnlineLoginRequest();
            inValue.session = session;
            inValue.oldLogin = oldLogin;
            inValue.password = password;
            inValue.newLogin = newLogin;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginRenameOnlineLogin(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.RenameOnlineLoginResponse RalviVik.WAFServices.Clients.ISettingsService.EndRenameOnlineLogin(System.IAsyncResult result) {
            return base.Channel.EndRenameOnlineLogin(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndRenameOnlineLogin(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndRenameOnlineLogin(result);
        }

        /// <summary>
        /// The three strings are read by position from the array that RenameOnlineLoginAsync
        /// builds: 1 is oldLogin, 2 is password, 3 is newLogin. All three are strings, so if one
        /// side is reordered without the other, no cast fails and the password goes out as a login
        /// name.
        /// </summary>
        private System.IAsyncResult OnBeginRenameOnlineLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            string oldLogin = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            string newLogin = ((string)(inValues[3]));
            return this.BeginRenameOnlineLogin(session, oldLogin, password, newLogin, callback, asyncState);
        }

        /// <summary>
        /// RenameOnlineLogin has no result, so null is returned here.
        /// </summary>
        private object[] OnEndRenameOnlineLogin(System.IAsyncResult result) {
            this.EndRenameOnlineLogin(result);
            return null;
        }

        private void OnRenameOnlineLoginCompleted(object state) {
            if ((this.RenameOnlineLoginCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RenameOnlineLoginCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RenameOnlineLoginAsync(RalviVik.WAFServices.ClientServiceSession session, string oldLogin, string password, string newLogin) {
            this.RenameOnlineLoginAsync(session, oldLogin, password, newLogin, null);
        }
        
        /// <summary>
        /// The userState given here comes back as e.UserState in RenameOnlineLoginCompleted.
        /// </summary>
        public void RenameOnlineLoginAsync(RalviVik.WAFServices.ClientServiceSession session, string oldLogin, string password, string newLogin, object userState) {
            if ((this.onBeginRenameOnlineLoginDelegate == null)) {
                this.onBeginRenameOnlineLoginDelegate = new BeginOperationDelegate(this.OnBeginRenameOnlineLogin);
            }
            if ((this.onEndRenameOnlineLoginDelegate == null)) {
                this.onEndRenameOnlineLoginDelegate = new EndOperationDelegate(this.OnEndRenameOnlineLogin);
            }
            if ((this.onRenameOnlineLoginCompletedDelegate == null)) {
                this.onRenameOnlineLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRenameOnlineLoginCompleted);
            }
            // Array order is session, oldLogin, password, newLogin. This must stay in step with
            // the indexes in OnBeginRenameOnlineLogin.
            base.InvokeAsync(this.onBeginRenameOnlineLoginDelegate, new object[] {
                        session,
                        oldLogin,
                        password,
                        newLogin}, this.onEndRenameOnlineLoginDelegate, this.onRenameOnlineLoginCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetOnlineLoginEMails(RalviVik.WAFServices.Clients.GetOnlineLoginEMailsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOnlineLoginEMails(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetOnlineLoginEMails(RalviVik.WAFServices.ClientServiceSession session, string login, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.GetOnlineLoginEMailsRequest inValue = new RalviVik.WAFServices.Clients.GetOnlineLoginEMailsRequest();
            inValue.session = session;
            inValue.login = login;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetOnlineLoginEMails(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetOnlineLoginEMailsResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetOnlineLoginEMails(System.IAsyncResult result) {
            return base.Channel.EndGetOnlineLoginEMails(result);
        }

        /// <summary>
        /// Returns the dictionary held by the response as is. No copy is made here, so a handler
        /// gets the same instance the response object holds.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.Generic.Dictionary<System.Guid, string> EndGetOnlineLoginEMails(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetOnlineLoginEMailsResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetOnlineLoginEMails(result);
            return retVal.GetOnlineLoginEMailsResult;
        }

        /// <summary>
        /// Index 1 is the login string, cast back from the array built in
        /// GetOnlineLoginEMailsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetOnlineLoginEMails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.ClientServiceSession session = ((RalviVik.WAFServices.ClientServiceSession)(inValues[0]));
            string login = ((string)(inValues[1]));
            return this.BeginGetOnlineLoginEMails(session, login, callback, asyncState);
        }

        /// <summary>
        /// The dictionary keyed by Guid goes into slot 0 of the results array.
        /// GetOnlineLoginEMailsCompletedEventArgs receives that array as Results.
        /// </summary>
        private object[] OnEndGetOnlineLoginEMails(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<System.Guid, string> retVal = this.EndGetOnlineLoginEMails(result);
            return new object[] {
                    retVal};
        }

        private void OnGetOnlineLoginEMailsCompleted(object state) {
            if ((this.GetOnlineLoginEMailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetOnlineLoginEMailsCompleted(this, new GetOnlineLoginEMailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOnlineLoginEMailsAsync(RalviVik.WAFServices.ClientServiceSession session, string login) {
            this.GetOnlineLoginEMailsAsync(session, login, null);
        }
        
        /// <summary>
        /// The userState given here comes back as e.UserState in GetOnlineLoginEMailsCompleted.
        /// </summary>
        public void GetOnlineLoginEMailsAsync(RalviVik.WAFServices.ClientServiceSession session, string login, object userState) {
            if ((this.onBeginGetOnlineLoginEMailsDelegate == null)) {
                this.onBeginGetOnlineLoginEMailsDelegate = new BeginOperationDelegate(this.OnBeginGetOnlineLoginEMails);
            }
            if ((this.onEndGetOnlineLoginEMailsDelegate == null)) {
                this.onEndGetOnlineLoginEMailsDelegate = new EndOperationDelegate(this.OnEndGetOnlineLoginEMails);
            }
            if ((this.onGetOnlineLoginEMailsCompletedDelegate == null)) {
                this.onGetOnlineLoginEMailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOnlineLoginEMailsCompleted);
            }
            // Array order is session, login, matching the reads in OnBeginGetOnlineLoginEMails.
            base.InvokeAsync(this.onBeginGetOnlineLoginEMailsDelegate, new object[] {
                        session,
                        login}, this.onEndGetOnlineLoginEMailsDelegate, this.onGetOnlineLoginEMailsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetOnlineLoginFileCabinets(RalviVik.WAFServices.Clients.GetOnlineLoginFileCabinetsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOnlineLoginFileCabinets(request, callback, asyncState);
        }
        
        /// <summary>
        /// Sends login and password along with the session in one request message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetOnlineLoginFileCabinets(RalviVik.WAFServices.ClientServiceSession session, string login, string password, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.GetOnlineLoginFileCabinetsRequest inValue = new RalviVik.WAFServices.Clients.GetOnlineLoginFileCabinetsRequest();
            inValue.session = session;
            inValue.login = login;
            inValue.password = password;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetOnlineLoginFileCabinets(inValue, callback, asyncState);
        }
    }
}
#pragma warning restore 1591
