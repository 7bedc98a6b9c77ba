namespace RalviVik.WAFServices.Clients
{
    using System;
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService
    {
		
		/// <summary>
		/// Unwraps the message-contract response into the bare collection the completed event
		/// exposes. Any fault from the channel is thrown from here.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.TrustedUserHeader> EndGetTrustedUserHeaders(System.IAsyncResult result) {
            // The cast is what reaches the explicit interface member. Without it the call binds to
            // this private method, which has the same parameter list, and recurses until the stack
            // overflows.
            GetTrustedUserHeadersResponse retVal = ((ISettingsService)(this)).EndGetTrustedUserHeaders(result);
            return retVal.GetTrustedUserHeadersResult;
        }
        
		/// <summary>
		/// Adapter that ClientBase.InvokeAsync calls. It reads the argument array by position, so
		/// index 0 must be the session and index 1 the query, as GetTrustedUserHeadersAsync builds
		/// it. If the order differs, a cast here throws InvalidCastException.
		/// </summary>
		private System.IAsyncResult OnBeginGetTrustedUserHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.UserManagement.TrustedUserQuery query = ((RalviVik.WAFServices.DataContracts.UserManagement.TrustedUserQuery)(inValues[1]));
            return this.BeginGetTrustedUserHeaders(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single result in a one-element array. InvokeAsync hands this array to the
        /// completed callback as e.Results.
        /// </summary>
        private object[] OnEndGetTrustedUserHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.TrustedUserHeader> retVal = this.EndGetTrustedUserHeaders(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts, so it runs on the
        /// synchronization context captured when the Async method was called. With no subscriber,
        /// both the result and any error are dropped.
        /// </summary>
        private void OnGetTrustedUserHeadersCompleted(object state) {
            if ((this.GetTrustedUserHeadersCompleted != null)) {
                // In this code the callback is handed only to InvokeAsync, so the state is always
                // its completion args.
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState pass through unchanged. An exception from the End
                // call arrives here as e.Error and is never thrown to whoever started the call.
                this.GetTrustedUserHeadersCompleted(this, new GetTrustedUserHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        
        /// <summary>
        /// Overload with a null user state. Concurrent calls made this way cannot be told apart in
        /// the completed handler.
        /// </summary>
        public void GetTrustedUserHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.TrustedUserQuery query) {
            this.GetTrustedUserHeadersAsync(session, query, null);
        }
        
        public void GetTrustedUserHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.TrustedUserQuery query, object userState) {
            // The three delegates are created on first use and cached on the instance, so later
            // calls reuse them instead of allocating new ones.
            if ((this.onBeginGetTrustedUserHeadersDelegate == null)) {
                this.onBeginGetTrustedUserHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetTrustedUserHeaders);
            }
            if ((this.onEndGetTrustedUserHeadersDelegate == null)) {
                this.onEndGetTrustedUserHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetTrustedUserHeaders);
            }
            if ((this.onGetTrustedUserHeadersCompletedDelegate == null)) {
                this.onGetTrustedUserHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTrustedUserHeadersCompleted);
            }
            // The array order must match the indices read in OnBeginGetTrustedUserHeaders. This
            // returns before the server replies; the result arrives only through
            // GetTrustedUserHeadersCompleted.
            base.InvokeAsync(this.onBeginGetTrustedUserHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetTrustedUserHeadersDelegate, this.onGetTrustedUserHeadersCompletedDelegate, userState);
        }
		
		/// <summary>
		/// Explicit interface member that forwards the request message to the channel unchanged. It
		/// is visible only through an ISettingsService reference, which is why the private
		/// overloads cast this.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetTrustedUsers(GetTrustedUsersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTrustedUsers(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the loose parameters into the request message. A null session or query is copied
        /// as it is; nothing here checks either.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetTrustedUsers(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.TrustedUserQuery query, System.AsyncCallback callback, object asyncState) {
            GetTrustedUsersRequest inValue = new GetTrustedUsersRequest();
            inValue.session = session;
            inValue.query = query;
            // Without the cast the explicit member is not visible, and the only
            // BeginGetTrustedUsers in scope takes different parameters.
            return ((ISettingsService)(this)).BeginGetTrustedUsers(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTrustedUsersResponse ISettingsService.EndGetTrustedUsers(System.IAsyncResult result) {
            return base.Channel.EndGetTrustedUsers(result);
        }
        
        /// <summary>
        /// Same unwrap as for headers, but it yields full TrustedUser items. The cast again avoids
        /// recursing into this method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.TrustedUser> EndGetTrustedUsers(System.IAsyncResult result) {
            GetTrustedUsersResponse retVal = ((ISettingsService)(this)).EndGetTrustedUsers(result);
            return retVal.GetTrustedUsersResult;
        }
        
        /// <summary>
        /// Slot 0 is the session and slot 1 the query, matching the array built in
        /// GetTrustedUsersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetTrustedUsers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.UserManagement.TrustedUserQuery query = ((RalviVik.WAFServices.DataContracts.UserManagement.TrustedUserQuery)(inValues[1]));
            return this.BeginGetTrustedUsers(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// One-element result array, which becomes e.Results in the completed callback.
        /// </summary>
        private object[] OnEndGetTrustedUsers(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.TrustedUser> retVal = this.EndGetTrustedUsers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the captured context; results are dropped when nothing is subscribed.
        /// </summary>
        private void OnGetTrustedUsersCompleted(object state) {
            if ((this.GetTrustedUsersCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTrustedUsersCompleted(this, new GetTrustedUsersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        
        public void GetTrustedUsersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.TrustedUserQuery query) {
            this.GetTrustedUsersAsync(session, query, null);
        }
        
        /// <summary>
        /// Delegates are cached per instance. The argument order here must match
        /// OnBeginGetTrustedUsers.
        /// </summary>
        public void GetTrustedUsersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.TrustedUserQuery query, object userState) {
            if ((this.onBeginGetTrustedUsersDelegate == null)) {
                this.onBeginGetTrustedUsersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetTrustedUsers);
            }
            if ((this.onEndGetTrustedUsersDelegate == null)) {
                this.onEndGetTrustedUsersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetTrustedUsers);
            }
            if ((this.onGetTrustedUsersCompletedDelegate == null)) {
                this.onGetTrustedUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTrustedUsersCompleted);
            }
            base.InvokeAsync(this.onBeginGetTrustedUsersDelegate, new object[] {
                        session,
                        query}, this.onEndGetTrustedUsersDelegate, this.onGetTrustedUsersCompletedDelegate, userState);
        }
		
		/// <summary>
		/// Forwards the role-header request message straight to the channel.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetRoleHeaders(GetRoleHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRoleHeaders(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetRoleHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.RoleQuery query, System.AsyncCallback callback, object asyncState) {
            GetRoleHeadersRequest inValue = new GetRoleHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetRoleHeaders(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRoleHeadersResponse ISettingsService.EndGetRoleHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetRoleHeaders(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.RoleHeader> EndGetRoleHeaders(System.IAsyncResult result) {
            GetRoleHeadersResponse retVal = ((ISettingsService)(this)).EndGetRoleHeaders(result);
            return retVal.GetRoleHeadersResult;
        }
        
        /// <summary>
        /// Reads the session from slot 0 and the RoleQuery from slot 1. A TrustedUserQuery placed
        /// here by mistake fails the cast.
        /// </summary>
        private System.IAsyncResult OnBeginGetRoleHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.UserManagement.RoleQuery query = ((RalviVik.WAFServices.DataContracts.UserManagement.RoleQuery)(inValues[1]));
            return this.BeginGetRoleHeaders(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// One-element array that becomes e.Results.
        /// </summary>
        private object[] OnEndGetRoleHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.RoleHeader> retVal = this.EndGetRoleHeaders(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured context; dropped with no subscriber.
        /// </summary>
        private void OnGetRoleHeadersCompleted(object state) {
            if ((this.GetRoleHeadersCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRoleHeadersCompleted(this, new GetRoleHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        
        public void GetRoleHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.RoleQuery query) {
            this.GetRoleHeadersAsync(session, query, null);
        }
        
        /// <summary>
        /// Argument order must match OnBeginGetRoleHeaders.
        /// </summary>
        public void GetRoleHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.RoleQuery query, object userState) {
            if ((this.onBeginGetRoleHeadersDelegate == null)) {
                this.onBeginGetRoleHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetRoleHeaders);
            }
            if ((this.onEndGetRoleHeadersDelegate == null)) {
                this.onEndGetRoleHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetRoleHeaders);
            }
            if ((this.onGetRoleHeadersCompletedDelegate == null)) {
                this.onGetRoleHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRoleHeadersCompleted);
            }
            base.InvokeAsync(this.onBeginGetRoleHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetRoleHeadersDelegate, this.onGetRoleHeadersCompletedDelegate, userState);
        }
		
		/// <summary>
		/// Forwards the full-role request message to the channel.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetRoles(GetRolesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRoles(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetRoles(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.RoleQuery query, System.AsyncCallback callback, object asyncState) {
            GetRolesRequest inValue = new GetRolesRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetRoles(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRolesResponse ISettingsService.EndGetRoles(System.IAsyncResult result) {
            return base.Channel.EndGetRoles(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.Role> EndGetRoles(System.IAsyncResult result) {
            GetRolesResponse retVal = ((ISettingsService)(this)).EndGetRoles(result);
            return retVal.GetRolesResult;
        }
        
        /// <summary>
        /// Slot 0 is the session and slot 1 the RoleQuery.
        /// </summary>
        private System.IAsyncResult OnBeginGetRoles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.UserManagement.RoleQuery query = ((RalviVik.WAFServices.DataContracts.UserManagement.RoleQuery)(inValues[1]));
            return this.BeginGetRoles(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// One-element array that becomes e.Results.
        /// </summary>
        private object[] OnEndGetRoles(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.Role> retVal = this.EndGetRoles(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Dropped when nothing is subscribed.
        /// </summary>
        private void OnGetRolesCompleted(object state) {
            if ((this.GetRolesCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRolesCompleted(this, new GetRolesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        
        public void GetRolesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.RoleQuery query) {
            this.GetRolesAsync(session, query, null);
        }
        
        /// <summary>
        /// Delegates are cached. The array order must match OnBeginGetRoles.
        /// </summary>
        public void GetRolesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.RoleQuery query, object userState) {
            if ((this.onBeginGetRolesDelegate == null)) {
                this.onBeginGetRolesDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetRoles);
            }
            if ((this.onEndGetRolesDelegate == null)) {
                this.onEndGetRolesDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetRoles);
            }
            if ((this.onGetRolesCompletedDelegate == null)) {
                this.onGetRolesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRolesCompleted);
            }
            base.InvokeAsync(this.onBeginGetRolesDelegate, new object[] {
                        session,
                        query}, this.onEndGetRolesDelegate, this.onGetRolesCompletedDelegate, userState);
        }
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginSaveRole(SaveRoleRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveRole(request, callback, asyncState);
        }
        
        /// <summary>
        /// The role to save travels as settings and the flags are sent unchanged; this code neither
        /// validates nor combines them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveRole(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.Role settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            SaveRoleRequest inValue = new SaveRoleRequest();
            inValue.session = session;
            inValue.settings = settings;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginSaveRole(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveRoleResponse ISettingsService.EndSaveRole(System.IAsyncResult result) {
            return base.Channel.EndSaveRole(result);
        }
        
        /// <summary>
        /// The response message carries no value the caller uses, so it is discarded. The call is
        /// still needed: it completes the operation and throws any fault so InvokeAsync can report
        /// it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveRole(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndSaveRole(result);
        }
        
        /// <summary>
        /// Three slots: session, the Role to save, and the flags. The flags arrive as a boxed enum,
        /// and unboxing needs exactly SaveFlags, so an int or another enum in slot 2 throws.
        /// </summary>
        private System.IAsyncResult OnBeginSaveRole(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.UserManagement.Role settings = ((RalviVik.WAFServices.DataContracts.UserManagement.Role)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveRole(session, settings, flags, callback, asyncState);
        }
        
        /// <summary>
        /// A null result array means there are no results. EndSaveRole must still run first, or a
        /// server fault would never reach e.Error.
        /// </summary>
        private object[] OnEndSaveRole(System.IAsyncResult result) {
            this.EndSaveRole(result);
            return null;
        }
        
        /// <summary>
        /// Plain AsyncCompletedEventArgs, since a save carries nothing beyond error, cancellation
        /// and user state. Subscribers learn of a failure only by checking e.Error.
        /// </summary>
        private void OnSaveRoleCompleted(object state) {
            if ((this.SaveRoleCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveRoleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        
        public void SaveRoleAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.Role settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveRoleAsync(session, settings, flags, null);
        }
        
        /// <summary>
        /// The array order must match the slots read in OnBeginSaveRole.
        /// </summary>
        public void SaveRoleAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.Role settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            if ((this.onBeginSaveRoleDelegate == null)) {
                this.onBeginSaveRoleDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginSaveRole);
            }
            if ((this.onEndSaveRoleDelegate == null)) {
                this.onEndSaveRoleDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndSaveRole);
            }
            if ((this.onSaveRoleCompletedDelegate == null)) {
                this.onSaveRoleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveRoleCompleted);
            }
            base.InvokeAsync(this.onBeginSaveRoleDelegate, new object[] {
                        session,
                        settings,
                        flags}, this.onEndSaveRoleDelegate, this.onSaveRoleCompletedDelegate, userState);
        }
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginDeleteRoles(DeleteRolesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteRoles(request, callback, asyncState);
        }
        
        /// <summary>
        /// The query selects which roles to delete, and the flags are passed through unchanged. A
        /// null query is sent as it is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteRoles(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.RoleQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            DeleteRolesRequest inValue = new DeleteRolesRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginDeleteRoles(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteRolesResponse ISettingsService.EndDeleteRoles(System.IAsyncResult result) {
            return base.Channel.EndDeleteRoles(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeleteRoles(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndDeleteRoles(result);
        }
        
        /// <summary>
        /// Slot 0 is the session, slot 1 the RoleQuery, and slot 2 a boxed DeleteFlags that must
        /// unbox to exactly that type.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteRoles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.UserManagement.RoleQuery query = ((RalviVik.WAFServices.DataContracts.UserManagement.RoleQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteRoles(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// No results, so null is returned after EndDeleteRoles has had the chance to throw.
        /// </summary>
        private object[] OnEndDeleteRoles(System.IAsyncResult result) {
            this.EndDeleteRoles(result);
            return null;
        }
        
        /// <summary>
        /// Only error, cancellation and user state are reported. A failed delete shows up solely in
        /// e.Error, so a subscriber that ignores it sees no difference from success.
        /// </summary>
        private void OnDeleteRolesCompleted(object state) {
            if ((this.DeleteRolesCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteRolesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        
        public void DeleteRolesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.RoleQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.DeleteRolesAsync(session, query, flags, null);
        }
        
        /// <summary>
        /// The array order must match OnBeginDeleteRoles. SaveFlags and DeleteFlags are different
        /// types, so they cannot share a slot.
        /// </summary>
        public void DeleteRolesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.RoleQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState) {
            if ((this.onBeginDeleteRolesDelegate == null)) {
                this.onBeginDeleteRolesDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginDeleteRoles);
            }
            if ((this.onEndDeleteRolesDelegate == null)) {
                this.onEndDeleteRolesDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndDeleteRoles);
            }
            if ((this.onDeleteRolesCompletedDelegate == null)) {
                this.onDeleteRolesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteRolesCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteRolesDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteRolesDelegate, this.onDeleteRolesCompletedDelegate, userState);
        }
		
		/// <summary>
		/// Forwards the general-profile header request to the channel.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetGeneralProfileHeaders(GetGeneralProfileHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGeneralProfileHeaders(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetGeneralProfileHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.GeneralProfileQuery query, System.AsyncCallback callback, object asyncState) {
            GetGeneralProfileHeadersRequest inValue = new GetGeneralProfileHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetGeneralProfileHeaders(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetGeneralProfileHeadersResponse ISettingsService.EndGetGeneralProfileHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetGeneralProfileHeaders(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.GeneralProfileHeader> EndGetGeneralProfileHeaders(System.IAsyncResult result) {
            GetGeneralProfileHeadersResponse retVal = ((ISettingsService)(this)).EndGetGeneralProfileHeaders(result);
            return retVal.GetGeneralProfileHeadersResult;
        }
        
        /// <summary>
        /// Slot 0 is the session and slot 1 the GeneralProfileQuery.
        /// </summary>
        private System.IAsyncResult OnBeginGetGeneralProfileHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.UserManagement.GeneralProfileQuery query = ((RalviVik.WAFServices.DataContracts.UserManagement.GeneralProfileQuery)(inValues[1]));
            return this.BeginGetGeneralProfileHeaders(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// One-element array that becomes e.Results.
        /// </summary>
        private object[] OnEndGetGeneralProfileHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.GeneralProfileHeader> retVal = this.EndGetGeneralProfileHeaders(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured context; dropped with no subscriber.
        /// </summary>
        private void OnGetGeneralProfileHeadersCompleted(object state) {
            if ((this.GetGeneralProfileHeadersCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGeneralProfileHeadersCompleted(this, new GetGeneralProfileHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        
        public void GetGeneralProfileHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.GeneralProfileQuery query) {
            this.GetGeneralProfileHeadersAsync(session, query, null);
        }
        
        /// <summary>
        /// Delegates are cached. The argument order must match OnBeginGetGeneralProfileHeaders.
        /// </summary>
        public void GetGeneralProfileHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.GeneralProfileQuery query, object userState) {
            if ((this.onBeginGetGeneralProfileHeadersDelegate == null)) {
                this.onBeginGetGeneralProfileHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetGeneralProfileHeaders);
            }
            if ((this.onEndGetGeneralProfileHeadersDelegate == null)) {
                this.onEndGetGeneralProfileHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetGeneralProfileHeaders);
            }
            if ((this.onGetGeneralProfileHeadersCompletedDelegate == null)) {
                this.onGetGeneralProfileHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGeneralProfileHeadersCompleted);
            }
            base.InvokeAsync(this.onBeginGetGeneralProfileHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetGeneralProfileHeadersDelegate, this.onGetGeneralProfileHeadersCompletedDelegate, userState);
        }
		
		/// <summary>
		/// Forwards the full-profile request message to the channel.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetGeneralProfiles(GetGeneralProfilesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGeneralProfiles(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetGeneralProfiles(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.GeneralProfileQuery query, System.AsyncCallback callback, object asyncState) {
            GetGeneralProfilesRequest inValue = new GetGeneralProfilesRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetGeneralProfiles(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response message; callers of the interface unwrap it themselves.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetGeneralProfilesResponse ISettingsService.EndGetGeneralProfiles(System.IAsyncResult result) {
            return base.Channel.EndGetGeneralProfiles(result);
        }
    }
}
