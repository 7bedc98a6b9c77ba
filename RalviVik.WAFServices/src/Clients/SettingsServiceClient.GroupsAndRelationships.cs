/*
 * Runs a settings service's profile, group and relationship operations asynchronously on top of
 * the WCF ClientBase channel, and reports each result through a completion event. A call starts in
 * a public XxxAsync method, which packs its arguments into an object array and passes it to
 * ClientBase.InvokeAsync together with three cached delegates. OnBeginXxx unpacks that array by
 * position and calls a private BeginXxx, which builds the request message and sends it through the
 * explicit ISettingsService.BeginXxx to the channel. When the reply arrives, OnEndXxx calls the
 * private EndXxx to unwrap the response and returns the result as an object array, or null when
 * the operation returns nothing. InvokeAsync then posts OnXxxCompleted, which raises XxxCompleted
 * with the result, the error, the cancellation flag and the caller's user state. The delegate
 * fields are per operation, are created on the first call and are reused by every later call of
 * that operation on the same client.
 */
namespace RalviVik.WAFServices.Clients {
    using System;
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {

        /// <summary>
        /// Unwraps the GetGeneralProfiles response message into the profile collection that
        /// OnEndGetGeneralProfiles hands back to InvokeAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.GeneralProfile> EndGetGeneralProfiles(System.IAsyncResult result) {
            // The cast is required. This private method has the same name and parameter list as
            // the interface End method, and the explicit ISettingsService implementation can only
            // be reached through the interface type. Without the cast the call would bind to this
            // method and recurse forever.
            GetGeneralProfilesResponse retVal = ((ISettingsService)(this)).EndGetGeneralProfiles(result);
            return retVal.GetGeneralProfilesResult;
        }

        /// <summary>
        /// Target of the BeginOperationDelegate. inValues is the array built in
        /// GetGeneralProfilesAsync, so index 0 must be the session and index 1 the query.
        /// Reordering either side makes these casts fail with InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetGeneralProfiles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.UserManagement.GeneralProfileQuery query = ((RalviVik.WAFServices.DataContracts.UserManagement.GeneralProfileQuery)(inValues[1]));
            return this.BeginGetGeneralProfiles(session, query, callback, asyncState);
        }

        /// <summary>
        /// Target of the EndOperationDelegate. The one-element array becomes
        /// InvokeAsyncCompletedEventArgs.Results and from there feeds
        /// GetGeneralProfilesCompletedEventArgs. If EndGetGeneralProfiles throws, InvokeAsync
        /// records the exception as Error and Results stays null.
        /// </summary>
        private object[] OnEndGetGeneralProfiles(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.GeneralProfile> retVal = this.EndGetGeneralProfiles(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts to the synchronization
        /// context captured when the call started, so handlers subscribed from a UI thread run on
        /// that thread. If no handler is attached, the result is dropped.
        /// </summary>
        private void OnGetGeneralProfilesCompleted(object state) {
            if ((this.GetGeneralProfilesCompleted != null)) {
                // InvokeAsync passes its InvokeAsyncCompletedEventArgs as the state object, which
                // is why this cast holds.
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGeneralProfilesCompleted(this, new GetGeneralProfilesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Shorthand for the userState overload with null. Callers that must tell overlapping
        /// requests apart in the handler should pass their own user state instead.
        /// </summary>
        public void GetGeneralProfilesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.GeneralProfileQuery query) {
            this.GetGeneralProfilesAsync(session, query, null);
        }

        /// <summary>
        /// Each of the three delegates is created only when its field is still null. It is then
        /// reused by every later GetGeneralProfiles call on this client instance, so no delegate is
        /// allocated per request.
        /// </summary>
        public void GetGeneralProfilesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.GeneralProfileQuery query, object userState) {
            if ((this.onBeginGetGeneralProfilesDelegate == null)) {
                this.onBeginGetGeneralProfilesDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetGeneralProfiles);
            }
            if ((this.onEndGetGeneralProfilesDelegate == null)) {
                this.onEndGetGeneralProfilesDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetGeneralProfiles);
            }
            if ((this.onGetGeneralProfilesCompletedDelegate == null)) {
                this.onGetGeneralProfilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGeneralProfilesCompleted);
            }
            // The order of this array is the contract with OnBeginGetGeneralProfiles: session
            // first, query second. Example: GetGeneralProfilesAsync(s, q, "tag") sends [s, q], and
            // the completed event later reports UserState "tag".
            base.InvokeAsync(this.onBeginGetGeneralProfilesDelegate, new object[] {
                        session,
                        query}, this.onEndGetGeneralProfilesDelegate, this.onGetGeneralProfilesCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface member that forwards the request message unchanged to the channel.
        /// Code in this class reaches it only through an ISettingsService cast, as the private
        /// overload below does.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetGroupHeaders(GetGroupHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupHeaders(request, callback, asyncState);
        }

        /// <summary>
        /// Packs the session and query into a GetGroupHeadersRequest, so callers pass plain
        /// arguments while the channel receives a single request message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetGroupHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.GroupQuery query, System.AsyncCallback callback, object asyncState) {
            GetGroupHeadersRequest inValue = new GetGroupHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            // The explicit implementation above can only be called through the interface type,
            // hence the cast on this.
            return ((ISettingsService)(this)).BeginGetGroupHeaders(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes the channel call and returns the raw response message. Failures from the
        /// service or the transport come out as exceptions thrown by this End call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetGroupHeadersResponse ISettingsService.EndGetGroupHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetGroupHeaders(result);
        }

        /// <summary>
        /// Takes GetGroupHeadersResult out of the response, so the completion event carries a
        /// collection of GroupHeader items rather than the message wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.GroupHeader> EndGetGroupHeaders(System.IAsyncResult result) {
            // As in the profile path, the cast stops this method from calling itself, because both
            // methods share the same name and parameter list.
            GetGroupHeadersResponse retVal = ((ISettingsService)(this)).EndGetGroupHeaders(result);
            return retVal.GetGroupHeadersResult;
        }

        /// <summary>
        /// Reads inValues[0] as the session and inValues[1] as the GroupQuery, matching the order
        /// GetGroupHeadersAsync writes.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroupHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.UserManagement.GroupQuery query = ((RalviVik.WAFServices.DataContracts.UserManagement.GroupQuery)(inValues[1]));
            return this.BeginGetGroupHeaders(session, query, callback, asyncState);
        }

        /// <summary>
        /// Wraps the header collection as the single result element. A null collection from the
        /// response is passed on unchanged, as a one-element array holding null.
        /// </summary>
        private object[] OnEndGetGroupHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.GroupHeader> retVal = this.EndGetGroupHeaders(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Copies Results, Error, Cancelled and UserState into GetGroupHeadersCompletedEventArgs.
        /// When Error is set, Results is null because OnEndGetGroupHeaders never returned.
        /// </summary>
        private void OnGetGroupHeadersCompleted(object state) {
            if ((this.GetGroupHeadersCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupHeadersCompleted(this, new GetGroupHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Same as the userState overload with a null user state.
        /// </summary>
        public void GetGroupHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.GroupQuery query) {
            this.GetGroupHeadersAsync(session, query, null);
        }

        /// <summary>
        /// GetGroupHeaders keeps its own three delegate fields, so its callbacks are never mixed
        /// with those of GetGroups, even though both operations take the same GroupQuery type.
        /// </summary>
        public void GetGroupHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.GroupQuery query, object userState) {
            if ((this.onBeginGetGroupHeadersDelegate == null)) {
                this.onBeginGetGroupHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetGroupHeaders);
            }
            if ((this.onEndGetGroupHeadersDelegate == null)) {
                this.onEndGetGroupHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetGroupHeaders);
            }
            if ((this.onGetGroupHeadersCompletedDelegate == null)) {
                this.onGetGroupHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupHeadersCompleted);
            }
            // Example: GetGroupHeadersAsync(s, q) sends [s, q]. OnBeginGetGroupHeaders then builds
            // GetGroupHeadersRequest { session = s, query = q }, and on reply the event carries
            // the GroupHeader collection.
            base.InvokeAsync(this.onBeginGetGroupHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetGroupHeadersDelegate, this.onGetGroupHeadersCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards a GetGroupsRequest to the channel. GetGroups takes the same GroupQuery as
        /// GetGroupHeaders but uses its own request and response messages, and it yields Group
        /// items instead of GroupHeader items.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetGroups(GetGroupsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroups(request, callback, asyncState);
        }

        /// <summary>
        /// Copies the arguments into the request fields. Neither argument is checked before the
        /// request is built.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetGroups(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.GroupQuery query, System.AsyncCallback callback, object asyncState) {
            GetGroupsRequest inValue = new GetGroupsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetGroups(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the whole GetGroupsResponse. Only the private EndGetGroups below takes the
        /// result out of it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetGroupsResponse ISettingsService.EndGetGroups(System.IAsyncResult result) {
            return base.Channel.EndGetGroups(result);
        }

        /// <summary>
        /// Called from OnEndGetGroups. An exception from the channel's End call propagates out of
        /// here to InvokeAsync, which reports it as the event's Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.Group> EndGetGroups(System.IAsyncResult result) {
            GetGroupsResponse retVal = ((ISettingsService)(this)).EndGetGroups(result);
            return retVal.GetGroupsResult;
        }

        /// <summary>
        /// Position 0 is the session and position 1 is the query; these must stay in line with the
        /// array built in GetGroupsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroups(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.UserManagement.GroupQuery query = ((RalviVik.WAFServices.DataContracts.UserManagement.GroupQuery)(inValues[1]));
            return this.BeginGetGroups(session, query, callback, asyncState);
        }

        /// <summary>
        /// GetGroupsCompletedEventArgs is built from this one-element result array.
        /// </summary>
        private object[] OnEndGetGroups(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.UserManagement.Group> retVal = this.EndGetGroups(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Does nothing when GetGroupsCompleted has no handlers. The service call has still
        /// completed, and its result is lost.
        /// </summary>
        private void OnGetGroupsCompleted(object state) {
            if ((this.GetGroupsCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupsCompleted(this, new GetGroupsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void GetGroupsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.GroupQuery query) {
            this.GetGroupsAsync(session, query, null);
        }

        /// <summary>
        /// The delegates are built on the first GetGroups call and kept in their fields for every
        /// later call.
        /// </summary>
        public void GetGroupsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.GroupQuery query, object userState) {
            if ((this.onBeginGetGroupsDelegate == null)) {
                this.onBeginGetGroupsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetGroups);
            }
            if ((this.onEndGetGroupsDelegate == null)) {
                this.onEndGetGroupsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetGroups);
            }
            if ((this.onGetGroupsCompletedDelegate == null)) {
                this.onGetGroupsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupsCompleted);
            }
            // Example: GetGroupsAsync(s, q, 7) hands [s, q] and user state 7 to InvokeAsync. The
            // handler then receives UserState 7 together with either the Group collection or the
            // error.
            base.InvokeAsync(this.onBeginGetGroupsDelegate, new object[] {
                        session,
                        query}, this.onEndGetGroupsDelegate, this.onGetGroupsCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards a SaveGroupRequest to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginSaveGroup(SaveGroupRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveGroup(request, callback, asyncState);
        }

        /// <summary>
        /// Unlike the query operations, this one carries three values: the session, the Group to
        /// store (passed as settings) and the SaveFlags.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveGroup(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.Group settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            SaveGroupRequest inValue = new SaveGroupRequest();
            inValue.session = session;
            inValue.settings = settings;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginSaveGroup(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the response message, which the private EndSaveGroup discards.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveGroupResponse ISettingsService.EndSaveGroup(System.IAsyncResult result) {
            return base.Channel.EndSaveGroup(result);
        }

        /// <summary>
        /// Discards the response. Calling End still matters, because a failed save raises its
        /// exception here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveGroup(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndSaveGroup(result);
        }

        /// <summary>
        /// Reads the session at index 0, the Group at index 1 and the SaveFlags at index 2, in the
        /// order SaveGroupAsync writes them.
        /// </summary>
        private System.IAsyncResult OnBeginSaveGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.UserManagement.Group settings = ((RalviVik.WAFServices.DataContracts.UserManagement.Group)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveGroup(session, settings, flags, callback, asyncState);
        }

        /// <summary>
        /// Returns null because a save yields no value. The completion therefore has null Results,
        /// which is why OnSaveGroupCompleted uses plain AsyncCompletedEventArgs.
        /// </summary>
        private object[] OnEndSaveGroup(System.IAsyncResult result) {
            this.EndSaveGroup(result);
            return null;
        }

        /// <summary>
        /// Reports only Error, Cancelled and UserState. A handler can tell that the save succeeded
        /// when Error is null.
        /// </summary>
        private void OnSaveGroupCompleted(object state) {
            if ((this.SaveGroupCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void SaveGroupAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.Group settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveGroupAsync(session, settings, flags, null);
        }

        /// <summary>
        /// Caches the three SaveGroup delegates on first use, the same way the query operations do.
        /// </summary>
        public void SaveGroupAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.Group settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            if ((this.onBeginSaveGroupDelegate == null)) {
                this.onBeginSaveGroupDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginSaveGroup);
            }
            if ((this.onEndSaveGroupDelegate == null)) {
                this.onEndSaveGroupDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndSaveGroup);
            }
            if ((this.onSaveGroupCompletedDelegate == null)) {
                this.onSaveGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveGroupCompleted);
            }
            // Example: SaveGroupAsync(s, g, f) builds [s, g, f]. OnBeginSaveGroup casts the items
            // back in that order, and BeginSaveGroup copies them into SaveGroupRequest.session,
            // settings and flags.
            base.InvokeAsync(this.onBeginSaveGroupDelegate, new object[] {
                        session,
                        settings,
                        flags}, this.onEndSaveGroupDelegate, this.onSaveGroupCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards a DeleteGroupsRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginDeleteGroups(DeleteGroupsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteGroups(request, callback, asyncState);
        }

        /// <summary>
        /// Groups to delete are selected by a GroupQuery plus DeleteFlags rather than by a list of
        /// groups, and the request carries the query itself.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteGroups(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.GroupQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            DeleteGroupsRequest inValue = new DeleteGroupsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginDeleteGroups(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the raw response, which the private EndDeleteGroups drops.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteGroupsResponse ISettingsService.EndDeleteGroups(System.IAsyncResult result) {
            return base.Channel.EndDeleteGroups(result);
        }

        /// <summary>
        /// Exists only to finish the call. Its one visible effect is to rethrow a failure, which
        /// InvokeAsync then places in Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeleteGroups(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndDeleteGroups(result);
        }

        /// <summary>
        /// Reads index 0 as the session, index 1 as the GroupQuery and index 2 as the DeleteFlags,
        /// as written by DeleteGroupsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteGroups(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.UserManagement.GroupQuery query = ((RalviVik.WAFServices.DataContracts.UserManagement.GroupQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteGroups(session, query, flags, callback, asyncState);
        }

        /// <summary>
        /// A delete yields no value, so Results is null, as with SaveGroup.
        /// </summary>
        private object[] OnEndDeleteGroups(System.IAsyncResult result) {
            this.EndDeleteGroups(result);
            return null;
        }

        /// <summary>
        /// Uses plain AsyncCompletedEventArgs, since a delete reports only success or failure.
        /// </summary>
        private void OnDeleteGroupsCompleted(object state) {
            if ((this.DeleteGroupsCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteGroupsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void DeleteGroupsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.GroupQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.DeleteGroupsAsync(session, query, flags, null);
        }

        /// <summary>
        /// Caches the DeleteGroups delegates in their own fields the first time this runs.
        /// </summary>
        public void DeleteGroupsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.UserManagement.GroupQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState) {
            if ((this.onBeginDeleteGroupsDelegate == null)) {
                this.onBeginDeleteGroupsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginDeleteGroups);
            }
            if ((this.onEndDeleteGroupsDelegate == null)) {
                this.onEndDeleteGroupsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndDeleteGroups);
            }
            if ((this.onDeleteGroupsCompletedDelegate == null)) {
                this.onDeleteGroupsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteGroupsCompleted);
            }
            // The three-item order here (session, query, flags) must match the casts in
            // OnBeginDeleteGroups.
            base.InvokeAsync(this.onBeginDeleteGroupsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteGroupsDelegate, this.onDeleteGroupsCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards an ExistRelationshipRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginExistRelationship(ExistRelationshipRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExistRelationship(request, callback, asyncState);
        }

        /// <summary>
        /// Takes a single Relationship rather than a query and wraps it with the session into the
        /// request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginExistRelationship(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.Relationship relation, System.AsyncCallback callback, object asyncState) {
            ExistRelationshipRequest inValue = new ExistRelationshipRequest();
            inValue.session = session;
            inValue.relation = relation;
            return ((ISettingsService)(this)).BeginExistRelationship(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExistRelationshipResponse ISettingsService.EndExistRelationship(System.IAsyncResult result) {
            return base.Channel.EndExistRelationship(result);
        }

        /// <summary>
        /// Returns ExistRelationshipResult. A failure throws from here instead of returning false,
        /// so a false in the event's Results means the service answered, not that the call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndExistRelationship(System.IAsyncResult result) {
            ExistRelationshipResponse retVal = ((ISettingsService)(this)).EndExistRelationship(result);
            return retVal.ExistRelationshipResult;
        }

        /// <summary>
        /// Reads index 0 as the session and index 1 as the Relationship, matching
        /// ExistRelationshipAsync.
        /// </summary>
        private System.IAsyncResult OnBeginExistRelationship(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Relations.Relationship relation = ((RalviVik.WAFServices.DataContracts.Relations.Relationship)(inValues[1]));
            return this.BeginExistRelationship(session, relation, callback, asyncState);
        }

        /// <summary>
        /// Boxes the bool into a one-element array, which ExistRelationshipCompletedEventArgs
        /// receives as Results.
        /// </summary>
        private object[] OnEndExistRelationship(System.IAsyncResult result) {
            bool retVal = this.EndExistRelationship(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Builds ExistRelationshipCompletedEventArgs from the InvokeAsync outcome, but only when a
        /// handler is attached.
        /// </summary>
        private void OnExistRelationshipCompleted(object state) {
            if ((this.ExistRelationshipCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExistRelationshipCompleted(this, new ExistRelationshipCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void ExistRelationshipAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.Relationship relation) {
            this.ExistRelationshipAsync(session, relation, null);
        }

        /// <summary>
        /// Creates the ExistRelationship delegates once and reuses them on later calls.
        /// </summary>
        public void ExistRelationshipAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.Relationship relation, object userState) {
            if ((this.onBeginExistRelationshipDelegate == null)) {
                this.onBeginExistRelationshipDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginExistRelationship);
            }
            if ((this.onEndExistRelationshipDelegate == null)) {
                this.onEndExistRelationshipDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndExistRelationship);
            }
            if ((this.onExistRelationshipCompletedDelegate == null)) {
                this.onExistRelationshipCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExistRelationshipCompleted);
            }
            // Example: ExistRelationshipAsync(s, r) sends [s, r], which becomes
            // ExistRelationshipRequest { session = s, relation = r }, and on reply the event's
            // Results holds the boxed bool.
            base.InvokeAsync(this.onBeginExistRelationshipDelegate, new object[] {
                        session,
                        relation}, this.onEndExistRelationshipDelegate, this.onExistRelationshipCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards an AddRelationshipsRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginAddRelationships(AddRelationshipsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddRelationships(request, callback, asyncState);
        }

        /// <summary>
        /// Sends a whole collection of Relationship items in one request, where ExistRelationship
        /// checks just one.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginAddRelationships(ClientServiceSession session, System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.Relationship> relations, System.AsyncCallback callback, object asyncState) {
            AddRelationshipsRequest inValue = new AddRelationshipsRequest();
            inValue.session = session;
            inValue.relations = relations;
            return ((ISettingsService)(this)).BeginAddRelationships(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the response message, which the private EndAddRelationships discards.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddRelationshipsResponse ISettingsService.EndAddRelationships(System.IAsyncResult result) {
            return base.Channel.EndAddRelationships(result);
        }

        /// <summary>
        /// Discards the response; it is called so that a failure is raised and reported as Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndAddRelationships(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndAddRelationships(result);
        }

        /// <summary>
        /// The cast returns the same collection object the caller passed to AddRelationshipsAsync;
        /// nothing here copies it.
        /// </summary>
        private System.IAsyncResult OnBeginAddRelationships(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.Relationship> relations = ((System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.Relationship>)(inValues[1]));
            return this.BeginAddRelationships(session, relations, callback, asyncState);
        }

        /// <summary>
        /// Adding yields no value, so null goes back as Results.
        /// </summary>
        private object[] OnEndAddRelationships(System.IAsyncResult result) {
            this.EndAddRelationships(result);
            return null;
        }

        /// <summary>
        /// Reports only the error, the cancellation flag and the user state.
        /// </summary>
        private void OnAddRelationshipsCompleted(object state) {
            if ((this.AddRelationshipsCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.AddRelationshipsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void AddRelationshipsAsync(ClientServiceSession session, System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.Relationship> relations) {
            this.AddRelationshipsAsync(session, relations, null);
        }

        /// <summary>
        /// Lazily creates and caches the AddRelationships delegates.
        /// </summary>
        public void AddRelationshipsAsync(ClientServiceSession session, System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.Relationship> relations, object userState) {
            if ((this.onBeginAddRelationshipsDelegate == null)) {
                this.onBeginAddRelationshipsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginAddRelationships);
            }
            if ((this.onEndAddRelationshipsDelegate == null)) {
                this.onEndAddRelationshipsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndAddRelationships);
            }
            if ((this.onAddRelationshipsCompletedDelegate == null)) {
                this.onAddRelationshipsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddRelationshipsCompleted);
            }
            // Session first, then the relationship collection, in the order
            // OnBeginAddRelationships reads them.
            base.InvokeAsync(this.onBeginAddRelationshipsDelegate, new object[] {
                        session,
                        relations}, this.onEndAddRelationshipsDelegate, this.onAddRelationshipsCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards a RemoveRelationshipsRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginRemoveRelationships(RemoveRelationshipsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveRelationships(request, callback, asyncState);
        }

        /// <summary>
        /// Relationships to remove are selected by a RelationshipQuery, while AddRelationships
        /// takes explicit Relationship items.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginRemoveRelationships(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery query, System.AsyncCallback callback, object asyncState) {
            RemoveRelationshipsRequest inValue = new RemoveRelationshipsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginRemoveRelationships(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the raw response message, which EndRemoveRelationships below discards.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveRelationshipsResponse ISettingsService.EndRemoveRelationships(System.IAsyncResult result) {
            return base.Channel.EndRemoveRelationships(result);
        }

        /// <summary>
        /// Completes the call and throws if the removal failed. There is no result to return.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndRemoveRelationships(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndRemoveRelationships(result);
        }

        /// <summary>
        /// Expects the session at index 0 and the RelationshipQuery at index 1, and passes them to
        /// BeginRemoveRelationships.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveRelationships(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery query = ((RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery)(inValues[1]));
            return this.BeginRemoveRelationships(session, query, callback, asyncState);
        }

        /// <summary>
        /// Returns null, because a removal has no result to hand to the completion.
        /// </summary>
        private object[] OnEndRemoveRelationships(System.IAsyncResult result) {
            this.EndRemoveRelationships(result);
            return null;
        }

        /// <summary>
        /// Raises RemoveRelationshipsCompleted with the error, cancellation flag and user state
        /// from the InvokeAsync arguments, and only when a handler is attached.
        /// </summary>
        private void OnRemoveRelationshipsCompleted(object state) {
            if ((this.RemoveRelationshipsCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveRelationshipsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
    }
}
