namespace RalviVik.WAFServices.Clients
{
    using RalviVik.WAFServices.DataContracts.FileCabinet;
    using RalviVik.WAFServices.DataContracts.SettingsService;
    using RalviVik.WAFServices.DataContracts.UserManagement;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Threading;
    using System.ServiceModel.Channels;


    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<WAFServices.Clients.ISettingsService>, WAFServices.Clients.ISettingsService
    {

        public void DeleteTaskListsAsync(ClientServiceSession session, TaskListQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState)
        {
			if ((this.onBeginDeleteTaskListsDelegate == null))
			{
				this.onBeginDeleteTaskListsDelegate = new BeginOperationDelegate(this.OnBeginDeleteTaskLists);
			}
			if ((this.onEndDeleteTaskListsDelegate == null))
			{
				this.onEndDeleteTaskListsDelegate = new EndOperationDelegate(this.OnEndDeleteTaskLists);
			}
			if ((this.onDeleteTaskListsCompletedDelegate == null))
			{
				this.onDeleteTaskListsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteTaskListsCompleted);
			}
			// The order session, query, flags is what OnBeginDeleteTaskLists receives as inValues.
			// Nothing checks that order at compile time.
			base.InvokeAsync(this.onBeginDeleteTaskListsDelegate, new object[3]
			{
				session,
				query,
				flags
			}, this.onEndDeleteTaskListsDelegate, this.onDeleteTaskListsCompletedDelegate, userState);
        }


        #region ChangeUserPassword
        /// <summary>
        /// EditorBrowsableState.Advanced hides the member from IntelliSense under default editor
        /// settings. It stays fully callable.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult WAFServices.Clients.ISettingsService.BeginChangeUserPassword(WAFServices.Clients.ChangeUserPasswordRequest request, System.AsyncCallback callback, object asyncState)
        {
            // base.Channel is the ISettingsService channel that ClientBase creates. This member
            // only forwards the wrapped request.
            return base.Channel.BeginChangeUserPassword(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult BeginChangeUserPassword(ClientServiceSession session, System.Guid userKey, string oldPassword, string newPassword, System.AsyncCallback callback, object asyncState)
        {

            // The separate arguments are packed into one request message, because the channel
            // operation takes the wrapped contract rather than loose parameters.
            ChangeUserPasswordRequest request = new ChangeUserPasswordRequest();
            request.session = session;
            request.userKey = userKey;
            request.oldPassword = oldPassword;
            request.newPassword = newPassword;

            // The cast is required because the interface member is implemented explicitly. It can
            // only be reached through an ISettingsService reference, not through this directly.
            return ((WAFServices.Clients.ISettingsService)(this)).BeginChangeUserPassword(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WAFServices.Clients.ChangeUserPasswordResponse WAFServices.Clients.ISettingsService.EndChangeUserPassword(System.IAsyncResult result)
        {
            return base.Channel.EndChangeUserPassword(result);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void EndChangeUserPassword(System.IAsyncResult result)
        {
            ((WAFServices.Clients.ISettingsService)(this)).EndChangeUserPassword(result);
        }

        private System.IAsyncResult OnBeginChangeUserPassword(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            // The Guid arrives boxed. Unboxing throws InvalidCastException if slot 1 holds
            // anything other than a Guid.
            System.Guid userKey = ((System.Guid)(inValues[1]));
            string oldPassword = ((string)(inValues[2]));
            // Slot 2 must hold the old password and slot 3 the new one, mirroring the array built
            // in ChangeUserPasswordAsync. No type check can catch a swap, because both are
            // strings.
            string newPassword = ((string)(inValues[3]));
            return this.BeginChangeUserPassword(session, userKey, oldPassword, newPassword, callback, asyncState);
        }

        private object[] OnEndChangeUserPassword(System.IAsyncResult result)
        {
            // The response is thrown away, but End still has to be called. It completes the call
            // and rethrows any fault or communication error, which then reaches the handler as
            // e.Error.
            this.EndChangeUserPassword(result);
            // ChangeUserPassword gives nothing back, so no result array is built.
            // OnChangeUserPasswordCompleted uses plain AsyncCompletedEventArgs and never reads
            // e.Results.
            return null;
        }

        private void OnChangeUserPasswordCompleted(object state)
        {
            // With no subscriber the completion is dropped, and any error from the call is dropped
            // with it. Callers must attach ChangeUserPasswordCompleted to learn whether the change
            // failed.
            if ((this.ChangeUserPasswordCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // The userState passed to ChangeUserPasswordAsync comes back here as e.UserState.
                // It is the only value that ties a completion to its request.
                this.ChangeUserPasswordCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ChangeUserPasswordAsync(ClientServiceSession session, System.Guid userKey, string oldPassword, string newPassword)
        {
            // With this overload, e.UserState is null in the handler. Overlapping calls made this
            // way cannot be told apart there.
            this.ChangeUserPasswordAsync(session, userKey, oldPassword, newPassword, null);
        }

        public void ChangeUserPasswordAsync(ClientServiceSession session, System.Guid userKey, string oldPassword, string newPassword, object userState)
        {
			// The three delegates are created on the first call and reused afterwards. Repeat
			// calls allocate only the argument array.
			if ((this.onBeginChangeUserPasswordDelegate == null))
			{
				this.onBeginChangeUserPasswordDelegate = new BeginOperationDelegate(this.OnBeginChangeUserPassword);
			}
			if ((this.onEndChangeUserPasswordDelegate == null))
			{
				this.onEndChangeUserPasswordDelegate = new EndOperationDelegate(this.OnEndChangeUserPassword);
			}
			if ((this.onChangeUserPasswordCompletedDelegate == null))
			{
				// ClientBase posts this callback through the SynchronizationContext that was
				// current when InvokeAsync was called. With a UI context, the Completed event runs
				// on that thread.
				this.onChangeUserPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeUserPasswordCompleted);
			}
			// The order of this array is the only link to OnBeginChangeUserPassword, which reads
			// it back by index 0 to 3. oldPassword and newPassword are both strings, so a swap
			// here or there still compiles and runs, but sends the two passwords reversed.
			base.InvokeAsync(this.onBeginChangeUserPasswordDelegate, new object[4]
			{
				session,
				userKey,
				oldPassword,
				newPassword
			}, this.onEndChangeUserPasswordDelegate, this.onChangeUserPasswordCompletedDelegate, userState);
        }
        #endregion

        #region GetPictures
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult WAFServices.Clients.ISettingsService.BeginGetPictures(WAFServices.Clients.GetPicturesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetPictures(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult BeginGetPictures(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query, System.AsyncCallback callback, object asyncState)
        {

            GetPicturesRequest request = new GetPicturesRequest();
            request.session = session;
            request.query = query;

            return ((WAFServices.Clients.ISettingsService)(this)).BeginGetPictures(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WAFServices.Clients.GetPicturesResponse WAFServices.Clients.ISettingsService.EndGetPictures(System.IAsyncResult result)
        {
            return base.Channel.EndGetPictures(result);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Collections.Generic.Dictionary<Guid, byte[]> EndGetPictures(System.IAsyncResult result)
        {
            // The channel returns the wrapped response message. Only its GetPicturesResult, a
            // dictionary of byte arrays keyed by Guid, is passed on.
            WAFServices.Clients.GetPicturesResponse result_fixed = ((WAFServices.Clients.ISettingsService)(this)).EndGetPictures(result);
            return result_fixed.GetPicturesResult;
        }

        private System.IAsyncResult OnBeginGetPictures(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query = ((RalviVik.WAFServices.DataContracts.UserManagement.UserQuery)(inValues[1]));
            return this.BeginGetPictures(session, query, callback, asyncState);
        }

        private object[] OnEndGetPictures(System.IAsyncResult result)
        {
            System.Collections.Generic.Dictionary<Guid, byte[]> result_local = this.EndGetPictures(result);
            // The dictionary goes in slot 0 because GetPicturesCompletedEventArgs.Result reads
            // results[0]. The position has to stay in step with that class.
            return new object[] {
                    result_local};
        }

        private void OnGetPicturesCompleted(object state)
        {
            if ((this.GetPicturesCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // e.Results is the array returned by OnEndGetPictures. Reading Result on these
                // args first calls RaiseExceptionIfNecessary, so it throws when the call failed or
                // was cancelled. Handlers should check Error and Cancelled before reading Result.
                this.GetPicturesCompleted(this, new GetPicturesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetPicturesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query)
        {
            this.GetPicturesAsync(session, query, null);
        }

        public void GetPicturesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query, object userState)
        {
			if ((this.onBeginGetPicturesDelegate == null))
			{
				this.onBeginGetPicturesDelegate = new BeginOperationDelegate(this.OnBeginGetPictures);
			}
			if ((this.onEndGetPicturesDelegate == null))
			{
				this.onEndGetPicturesDelegate = new EndOperationDelegate(this.OnEndGetPictures);
			}
			if ((this.onGetPicturesCompletedDelegate == null))
			{
				this.onGetPicturesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPicturesCompleted);
			}
			// Two values only. OnBeginGetPictures reads session from slot 0 and query from slot 1.
			base.InvokeAsync(this.onBeginGetPicturesDelegate, new object[2]
			{
				session,
				query
			}, this.onEndGetPicturesDelegate, this.onGetPicturesCompletedDelegate, userState);
        }
        #endregion

        #region SetPicture
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult WAFServices.Clients.ISettingsService.BeginSetPicture(WAFServices.Clients.SetPictureRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetPicture(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult BeginSetPicture(ClientServiceSession session, System.Guid userKey, byte[] picture, System.AsyncCallback callback, object asyncState)
        {
            SetPictureRequest request = new SetPictureRequest();
            request.session = session;
            request.userKey = userKey;
            request.picture = picture;

            return ((WAFServices.Clients.ISettingsService)(this)).BeginSetPicture(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WAFServices.Clients.SetPictureResponse WAFServices.Clients.ISettingsService.EndSetPicture(System.IAsyncResult result)
        {
            return base.Channel.EndSetPicture(result);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void EndSetPicture(System.IAsyncResult result)
        {
            ((WAFServices.Clients.ISettingsService)(this)).EndSetPicture(result);
        }

        private System.IAsyncResult OnBeginSetPicture(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            System.Guid userKey = ((System.Guid)(inValues[1]));
            byte[] picture = ((byte[])(inValues[2]));
            return this.BeginSetPicture(session, userKey, picture, callback, asyncState);
        }

        private object[] OnEndSetPicture(System.IAsyncResult result)
        {
            // End still has to be called to finish the call and surface faults, even though
            // SetPicture returns nothing.
            this.EndSetPicture(result);
            return null;
        }

        private void OnSetPictureCompleted(object state)
        {
            // Without a handler, a failed SetPicture goes unnoticed.
            if ((this.SetPictureCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetPictureCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetPictureAsync(ClientServiceSession session, System.Guid userKey, byte[] picture)
        {
            this.SetPictureAsync(session, userKey, picture, null);
        }

        public void SetPictureAsync(ClientServiceSession session, System.Guid userKey, byte[] picture, object userState)
        {
			if ((this.onBeginSetPictureDelegate == null))
			{
				this.onBeginSetPictureDelegate = new BeginOperationDelegate(this.OnBeginSetPicture);
			}
			if ((this.onEndSetPictureDelegate == null))
			{
				this.onEndSetPictureDelegate = new EndOperationDelegate(this.OnEndSetPicture);
			}
			if ((this.onSetPictureCompletedDelegate == null))
			{
				this.onSetPictureCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPictureCompleted);
			}
			// Order must match OnBeginSetPicture: session at 0, userKey at 1, picture at 2.
			base.InvokeAsync(this.onBeginSetPictureDelegate, new object[3]
			{
				session,
				userKey,
				picture
			}, this.onEndSetPictureDelegate, this.onSetPictureCompletedDelegate, userState);
        }
        #endregion

        #region GetUserHeaders
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult WAFServices.Clients.ISettingsService.BeginGetUserHeaders(WAFServices.Clients.GetUserHeadersRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetUserHeaders(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult BeginGetUserHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query, System.AsyncCallback callback, object asyncState)
        {

            GetUserHeadersRequest request = new GetUserHeadersRequest();
            request.session = session;
            request.query = query;

            return ((WAFServices.Clients.ISettingsService)(this)).BeginGetUserHeaders(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WAFServices.Clients.GetUserHeadersResponse WAFServices.Clients.ISettingsService.EndGetUserHeaders(System.IAsyncResult result)
        {
            return base.Channel.EndGetUserHeaders(result);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<UserHeader> EndGetUserHeaders(System.IAsyncResult result)
        {
            WAFServices.Clients.GetUserHeadersResponse result_fixed = ((WAFServices.Clients.ISettingsService)(this)).EndGetUserHeaders(result);
            // Only GetUserHeadersResult is handed on, and the rest of the response message is
            // dropped.
            return result_fixed.GetUserHeadersResult;
        }

        private System.IAsyncResult OnBeginGetUserHeaders(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query = ((RalviVik.WAFServices.DataContracts.UserManagement.UserQuery)(inValues[1]));
            return this.BeginGetUserHeaders(session, query, callback, asyncState);
        }

        private object[] OnEndGetUserHeaders(System.IAsyncResult result)
        {
            System.Collections.ObjectModel.ObservableCollection<UserHeader> result_local = this.EndGetUserHeaders(result);
            // Slot 0 is what GetUserHeadersCompletedEventArgs.Result reads back.
            return new object[] {
                    result_local};
        }

        private void OnGetUserHeadersCompleted(object state)
        {
            if ((this.GetUserHeadersCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Reading Result on these args rethrows e.Error, so check Error first.
                this.GetUserHeadersCompleted(this, new GetUserHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetUserHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query)
        {
            this.GetUserHeadersAsync(session, query, null);
        }

        public void GetUserHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query, object userState)
        {
			if ((this.onBeginGetUserHeadersDelegate == null))
			{
				this.onBeginGetUserHeadersDelegate = new BeginOperationDelegate(this.OnBeginGetUserHeaders);
			}
			if ((this.onEndGetUserHeadersDelegate == null))
			{
				this.onEndGetUserHeadersDelegate = new EndOperationDelegate(this.OnEndGetUserHeaders);
			}
			if ((this.onGetUserHeadersCompletedDelegate == null))
			{
				this.onGetUserHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserHeadersCompleted);
			}
			// Two values only. OnBeginGetUserHeaders reads session from slot 0 and query from slot
			// 1.
			base.InvokeAsync(this.onBeginGetUserHeadersDelegate, new object[2]
			{
				session,
				query
			}, this.onEndGetUserHeadersDelegate, this.onGetUserHeadersCompletedDelegate, userState);
        }
        #endregion

        #region GetUsers
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult WAFServices.Clients.ISettingsService.BeginGetUsers(WAFServices.Clients.GetUsersRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetUsers(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult BeginGetUsers(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query, System.AsyncCallback callback, object asyncState)
        {

            GetUsersRequest request = new GetUsersRequest();
            request.session = session;
            request.query = query;

            return ((WAFServices.Clients.ISettingsService)(this)).BeginGetUsers(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WAFServices.Clients.GetUsersResponse WAFServices.Clients.ISettingsService.EndGetUsers(System.IAsyncResult result)
        {
            return base.Channel.EndGetUsers(result);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<DWUser> EndGetUsers(System.IAsyncResult result)
        {
            WAFServices.Clients.GetUsersResponse result_fixed = ((WAFServices.Clients.ISettingsService)(this)).EndGetUsers(result);
            // Only GetUsersResult is handed on, and the rest of the response message is dropped.
            return result_fixed.GetUsersResult;
        }

        private System.IAsyncResult OnBeginGetUsers(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query = ((RalviVik.WAFServices.DataContracts.UserManagement.UserQuery)(inValues[1]));
            return this.BeginGetUsers(session, query, callback, asyncState);
        }

        private object[] OnEndGetUsers(System.IAsyncResult result)
        {
            System.Collections.ObjectModel.ObservableCollection<DWUser> result_local = this.EndGetUsers(result);
            // Slot 0 is what GetUsersCompletedEventArgs.Result reads back.
            return new object[] {
                    result_local};
        }

        private void OnGetUsersCompleted(object state)
        {
            if ((this.GetUsersCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Reading Result on these args rethrows e.Error, so check Error first.
                this.GetUsersCompleted(this, new GetUsersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetUsersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query)
        {
            this.GetUsersAsync(session, query, null);
        }

        public void GetUsersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query, object userState)
        {
			if ((this.onBeginGetUsersDelegate == null))
			{
				this.onBeginGetUsersDelegate = new BeginOperationDelegate(this.OnBeginGetUsers);
			}
			if ((this.onEndGetUsersDelegate == null))
			{
				this.onEndGetUsersDelegate = new EndOperationDelegate(this.OnEndGetUsers);
			}
			if ((this.onGetUsersCompletedDelegate == null))
			{
				this.onGetUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUsersCompleted);
			}
			// Two values only. OnBeginGetUsers reads session from slot 0 and query from slot 1.
			base.InvokeAsync(this.onBeginGetUsersDelegate, new object[2]
			{
				session,
				query
			}, this.onEndGetUsersDelegate, this.onGetUsersCompletedDelegate, userState);
        }
        #endregion

        #region SaveUser
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult WAFServices.Clients.ISettingsService.BeginSaveUser(WAFServices.Clients.SaveUserRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSaveUser(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult BeginSaveUser(ClientServiceSession session, DWUser settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState)
        {
            SaveUserRequest request = new SaveUserRequest();
            request.session = session;
            request.settings = settings;
            request.flags = flags;

            return ((WAFServices.Clients.ISettingsService)(this)).BeginSaveUser(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WAFServices.Clients.SaveUserResponse WAFServices.Clients.ISettingsService.EndSaveUser(System.IAsyncResult result)
        {
            return base.Channel.EndSaveUser(result);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void EndSaveUser(System.IAsyncResult result)
        {
            ((WAFServices.Clients.ISettingsService)(this)).EndSaveUser(result);
        }

        private System.IAsyncResult OnBeginSaveUser(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            DWUser settings = ((DWUser)(inValues[1]));
            // The flags value arrives boxed in slot 2. The cast must name the same SaveFlags enum
            // that SaveUserAsync stored there.
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveUser(session, settings, flags, callback, asyncState);
        }

        private object[] OnEndSaveUser(System.IAsyncResult result)
        {
            // End still has to be called to finish the call and surface faults, even though
            // SaveUser returns nothing.
            this.EndSaveUser(result);
            return null;
        }

        private void OnSaveUserCompleted(object state)
        {
            // Without a handler, a failed SaveUser goes unnoticed.
            if ((this.SaveUserCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveUserCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SaveUserAsync(ClientServiceSession session, DWUser settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags)
        {
            this.SaveUserAsync(session, settings, flags, null);
        }

        public void SaveUserAsync(ClientServiceSession session, DWUser settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState)
        {
			if ((this.onBeginSaveUserDelegate == null))
			{
				this.onBeginSaveUserDelegate = new BeginOperationDelegate(this.OnBeginSaveUser);
			}
			if ((this.onEndSaveUserDelegate == null))
			{
				this.onEndSaveUserDelegate = new EndOperationDelegate(this.OnEndSaveUser);
			}
			if ((this.onSaveUserCompletedDelegate == null))
			{
				this.onSaveUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveUserCompleted);
			}
			// Order must match OnBeginSaveUser: session at 0, settings at 1, flags at 2.
			base.InvokeAsync(this.onBeginSaveUserDelegate, new object[3]
			{
				session,
				settings,
				flags
			}, this.onEndSaveUserDelegate, this.onSaveUserCompletedDelegate, userState);
        }
        #endregion

        #region DeleteUsers
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult WAFServices.Clients.ISettingsService.BeginDeleteUsers(WAFServices.Clients.DeleteUsersRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeleteUsers(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult BeginDeleteUsers(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState)
        {
            DeleteUsersRequest request = new DeleteUsersRequest();
            request.session = session;
            request.query = query;
            request.flags = flags;

            return ((WAFServices.Clients.ISettingsService)(this)).BeginDeleteUsers(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WAFServices.Clients.DeleteUsersResponse WAFServices.Clients.ISettingsService.EndDeleteUsers(System.IAsyncResult result)
        {
            return base.Channel.EndDeleteUsers(result);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void EndDeleteUsers(System.IAsyncResult result)
        {
            ((WAFServices.Clients.ISettingsService)(this)).EndDeleteUsers(result);
        }

        private System.IAsyncResult OnBeginDeleteUsers(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query = ((RalviVik.WAFServices.DataContracts.UserManagement.UserQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteUsers(session, query, flags, callback, asyncState);
        }

        private object[] OnEndDeleteUsers(System.IAsyncResult result)
        {
            // End still has to be called to finish the call and surface faults, even though
            // DeleteUsers returns nothing.
            this.EndDeleteUsers(result);
            return null;
        }

        private void OnDeleteUsersCompleted(object state)
        {
            // Without a handler, a failed DeleteUsers goes unnoticed.
            if ((this.DeleteUsersCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteUsersCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void DeleteUsersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags)
        {
            this.DeleteUsersAsync(session, query, flags, null);
        }

        public void DeleteUsersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.UserQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState)
        {
			if ((this.onBeginDeleteUsersDelegate == null))
			{
				this.onBeginDeleteUsersDelegate = new BeginOperationDelegate(this.OnBeginDeleteUsers);
			}
			if ((this.onEndDeleteUsersDelegate == null))
			{
				this.onEndDeleteUsersDelegate = new EndOperationDelegate(this.OnEndDeleteUsers);
			}
			if ((this.onDeleteUsersCompletedDelegate == null))
			{
				this.onDeleteUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteUsersCompleted);
			}
			// Order must match OnBeginDeleteUsers: session at 0, query at 1, flags at 2.
			base.InvokeAsync(this.onBeginDeleteUsersDelegate, new object[3]
			{
				session,
				query,
				flags
			}, this.onEndDeleteUsersDelegate, this.onDeleteUsersCompletedDelegate, userState);
        }
        #endregion

        #region GetTrustedUserHeaders
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult WAFServices.Clients.ISettingsService.BeginGetTrustedUserHeaders(WAFServices.Clients.GetTrustedUserHeadersRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetTrustedUserHeaders(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult BeginGetTrustedUserHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.TrustedUserQuery query, System.AsyncCallback callback, object asyncState)
        {

            // Session and query are wrapped into one request, the same way as for the other
            // operations.
            GetTrustedUserHeadersRequest request = new GetTrustedUserHeadersRequest();
            request.session = session;
            request.query = query;

            return ((WAFServices.Clients.ISettingsService)(this)).BeginGetTrustedUserHeaders(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WAFServices.Clients.GetTrustedUserHeadersResponse WAFServices.Clients.ISettingsService.EndGetTrustedUserHeaders(System.IAsyncResult result)
        {
            return base.Channel.EndGetTrustedUserHeaders(result);
        }
        #endregion
    }
}
