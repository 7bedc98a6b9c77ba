/*
 * Wraps the settings service's info-dialog and task-list operations in the event-based
 * asynchronous pattern on top of WCF's ClientBase. For each operation, the public XAsync method
 * creates three delegates on first use and passes them, with the arguments packed into an object
 * array, to ClientBase.InvokeAsync. InvokeAsync calls OnBeginX, which unpacks the array and calls
 * the private BeginX; BeginX builds the request message and sends it to the channel through the
 * explicit ISettingsService member. When the call finishes, OnEndX calls the private EndX to
 * unwrap the response, and OnXCompleted raises XCompleted with the result or the error. XAsync and
 * OnBeginX must agree on the order of the packed arguments.
 */
namespace RalviVik.WAFServices.Clients
{
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService
    {
        /// <summary>
        /// Builds the GetInfoDialogRequest message from the separate arguments and starts the
        /// channel call through the explicit interface member. This keeps message types out of the
        /// rest of the class. The returned IAsyncResult is what EndGetInfoDialog later needs to
        /// collect the result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetInfoDialog(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogContentFilterFlag flags, System.AsyncCallback callback, object asyncState)
        {
            GetInfoDialogRequest inValue = new GetInfoDialogRequest();
            inValue.session = session;
            inValue.guid = guid;
            inValue.flags = flags;
            // The cast is needed because the request-taking BeginGetInfoDialog is an explicit
            // interface implementation and cannot be reached through this without it.
            return ((ISettingsService)(this)).BeginGetInfoDialog(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and returns the whole response message. It has the same
        /// parameter list as the private EndGetInfoDialog below and differs only in return type,
        /// which C# allows only because this one is an explicit implementation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInfoDialogResponse ISettingsService.EndGetInfoDialog(System.IAsyncResult result)
        {
            return base.Channel.EndGetInfoDialog(result);
        }
        
        /// <summary>
        /// Completes the call and unwraps the single InfoDialog from the response message. A fault
        /// raised by the channel surfaces here as an exception thrown from End, and InvokeAsync
        /// captures it into the completion's Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialog EndGetInfoDialog(System.IAsyncResult result)
        {
            // The interface cast selects the response-returning overload. Written as
            // this.EndGetInfoDialog(result), the call would bind to this same method and recurse
            // until the stack overflowed.
            GetInfoDialogResponse retVal = ((ISettingsService)(this)).EndGetInfoDialog(result);
            return retVal.GetInfoDialogResult;
        }
        
        /// <summary>
        /// Begin delegate given to InvokeAsync. It receives the object array built in
        /// GetInfoDialogAsync and must read its slots in the same order: 0 session, 1 guid, 2
        /// flags.
        /// </summary>
        private System.IAsyncResult OnBeginGetInfoDialog(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            ClientServiceSession _session = ((ClientServiceSession)(inValues[0]));
            // Unboxing: slot 1 must hold a boxed Guid. A null there throws NullReferenceException
            // and any other type throws InvalidCastException, both before any request is built.
            System.Guid _guid = ((System.Guid)(inValues[1]));
            RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogContentFilterFlag _flags = ((RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogContentFilterFlag)(inValues[2]));
            return this.BeginGetInfoDialog(_session, _guid, _flags, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate. InvokeAsync calls it once the channel signals completion and stores the
        /// returned array as the completion's Results, so the InfoDialog ends up at index 0 of
        /// e.Results.
        /// </summary>
        private object[] OnEndGetInfoDialog(System.IAsyncResult result)
        {
            RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialog retVal = this.EndGetInfoDialog(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that InvokeAsync posts through the AsyncOperation it creates for the
        /// call. Handlers therefore run on the synchronization context that was current when
        /// GetInfoDialogAsync was called, such as a UI thread.
        /// </summary>
        private void OnGetInfoDialogCompleted(object state)
        {
            // With no subscriber the completion is dropped, including any Error, and no exception
            // reaches the code that started the call.
            if ((this.GetInfoDialogCompleted != null))
            {
                // state is the InvokeAsyncCompletedEventArgs that ClientBase hands to this
                // callback, carrying the Results array from OnEndGetInfoDialog or the exception
                // caught from it.
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into the typed args. When the
                // End call threw, Results is null and Error holds the exception.
                this.GetInfoDialogCompleted(this, new GetInfoDialogCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null user state, so handlers see e.UserState as null.
        /// </summary>
        public void GetInfoDialogAsync(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogContentFilterFlag flags)
        {
            this.GetInfoDialogAsync(session, guid, flags, null);
        }
        
        /// <summary>
        /// Starts the call and returns at once; the InfoDialog arrives only through
        /// GetInfoDialogCompleted. userState is handed back unchanged as e.UserState, so a handler
        /// can tell overlapping calls apart.
        /// </summary>
        public void GetInfoDialogAsync(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogContentFilterFlag flags, object userState)
        {
            // The three delegates are created on first use and then reused by later calls on this
            // client instance. They capture only this, so one set serves every call.
            if ((this.onBeginGetInfoDialogDelegate == null))
            {
                this.onBeginGetInfoDialogDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetInfoDialog);
            }
            if ((this.onEndGetInfoDialogDelegate == null))
            {
                this.onEndGetInfoDialogDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetInfoDialog);
            }
            if ((this.onGetInfoDialogCompletedDelegate == null))
            {
                this.onGetInfoDialogCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInfoDialogCompleted);
            }
            // The array order here (session, guid, flags) is what OnBeginGetInfoDialog relies on.
            // Reordering one side without the other breaks the casts there.
            base.InvokeAsync(this.onBeginGetInfoDialogDelegate, new object[] {
                        session,
                        guid,
                        flags}, this.onEndGetInfoDialogDelegate, this.onGetInfoDialogCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Hands the prepared GetInfoDialogsRequest straight to the channel proxy. The private
        /// overload below reaches it through an interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetInfoDialogs(GetInfoDialogsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetInfoDialogs(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs session, query and flags into GetInfoDialogsRequest. The query and flags go to the
        /// service as given; the client does not check them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetInfoDialogs(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogContentFilterFlag flags, System.AsyncCallback callback, object asyncState)
        {
            GetInfoDialogsRequest inValue = new GetInfoDialogsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            // The cast reaches the explicit request-taking member; the private overload has
            // different parameters, so the cast is about accessibility, not overload choice.
            return ((ISettingsService)(this)).BeginGetInfoDialogs(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and returns the response message. The private
        /// EndGetInfoDialogs below unwraps it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInfoDialogsResponse ISettingsService.EndGetInfoDialogs(System.IAsyncResult result)
        {
            return base.Channel.EndGetInfoDialogs(result);
        }
        
        /// <summary>
        /// Returns the collection carried by the response. The client does no null check, so if the
        /// response holds no collection, handlers receive null as the result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialog> EndGetInfoDialogs(System.IAsyncResult result)
        {
            // As with EndGetInfoDialog, the cast picks the response-returning overload; without it
            // this call would recurse into this method.
            GetInfoDialogsResponse retVal = ((ISettingsService)(this)).EndGetInfoDialogs(result);
            return retVal.GetInfoDialogsResult;
        }
        
        /// <summary>
        /// Reads the three slots packed by GetInfoDialogsAsync: 0 session, 1 query, 2 flags. The
        /// casts fail if that order changes.
        /// </summary>
        private System.IAsyncResult OnBeginGetInfoDialogs(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            ClientServiceSession _session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogQuery _query = ((RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogContentFilterFlag _flags = ((RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogContentFilterFlag)(inValues[2]));
            return this.BeginGetInfoDialogs(_session, _query, _flags, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the collection in a one-element array, so a handler's result is e.Results[0].
        /// </summary>
        private object[] OnEndGetInfoDialogs(System.IAsyncResult result)
        {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialog> retVal = this.EndGetInfoDialogs(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetInfoDialogsCompleted on the captured synchronization context. If no handler is
        /// attached, the result or error is discarded.
        /// </summary>
        private void OnGetInfoDialogsCompleted(object state)
        {
            if ((this.GetInfoDialogsCompleted != null))
            {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // Copies the base completion data into the typed args. On failure, Results is null
                // and Error is set.
                this.GetInfoDialogsCompleted(this, new GetInfoDialogsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null user state.
        /// </summary>
        public void GetInfoDialogsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogContentFilterFlag flags)
        {
            this.GetInfoDialogsAsync(session, query, flags, null);
        }
        
        /// <summary>
        /// Non-blocking entry point for a query-based info-dialog fetch. The collection is
        /// delivered only through GetInfoDialogsCompleted, with userState echoed in e.UserState.
        /// </summary>
        public void GetInfoDialogsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.InfoDialogContentFilterFlag flags, object userState)
        {
            // Delegates are created lazily once per client and reused for later
            // GetInfoDialogsAsync calls.
            if ((this.onBeginGetInfoDialogsDelegate == null))
            {
                this.onBeginGetInfoDialogsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetInfoDialogs);
            }
            if ((this.onEndGetInfoDialogsDelegate == null))
            {
                this.onEndGetInfoDialogsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetInfoDialogs);
            }
            if ((this.onGetInfoDialogsCompletedDelegate == null))
            {
                this.onGetInfoDialogsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInfoDialogsCompleted);
            }
            // The packed order here (session, query, flags) must match the slots read in
            // OnBeginGetInfoDialogs.
            base.InvokeAsync(this.onBeginGetInfoDialogsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndGetInfoDialogsDelegate, this.onGetInfoDialogsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a GetTaskListHeadersRequest over the channel. Unlike the other reads here, this
        /// operation takes no content flags.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetTaskListHeaders(GetTaskListHeadersRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetTaskListHeaders(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request from session and query only, the two values this operation carries.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetTaskListHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery query, System.AsyncCallback callback, object asyncState)
        {
            GetTaskListHeadersRequest inValue = new GetTaskListHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetTaskListHeaders(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and returns the response message for the private unwrapper
        /// below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTaskListHeadersResponse ISettingsService.EndGetTaskListHeaders(System.IAsyncResult result)
        {
            return base.Channel.EndGetTaskListHeaders(result);
        }
        
        /// <summary>
        /// Unwraps the TaskListHeader collection from the response, passing it on as it came back.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.TaskListHeader> EndGetTaskListHeaders(System.IAsyncResult result)
        {
            // The interface cast is required; without it, this call would bind to this method
            // itself.
            GetTaskListHeadersResponse retVal = ((ISettingsService)(this)).EndGetTaskListHeaders(result);
            return retVal.GetTaskListHeadersResult;
        }
        
        /// <summary>
        /// Only two slots here, 0 session and 1 query, matching the two-element array from
        /// GetTaskListHeadersAsync. Reading a third slot would throw IndexOutOfRangeException.
        /// </summary>
        private System.IAsyncResult OnBeginGetTaskListHeaders(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            ClientServiceSession _session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery _query = ((RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery)(inValues[1]));
            return this.BeginGetTaskListHeaders(_session, _query, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the headers collection as e.Results[0] for the completion handler.
        /// </summary>
        private object[] OnEndGetTaskListHeaders(System.IAsyncResult result)
        {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.TaskListHeader> retVal = this.EndGetTaskListHeaders(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetTaskListHeadersCompleted if a handler is attached; otherwise the outcome is
        /// dropped.
        /// </summary>
        private void OnGetTaskListHeadersCompleted(object state)
        {
            if ((this.GetTaskListHeadersCompleted != null))
            {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTaskListHeadersCompleted(this, new GetTaskListHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null user state.
        /// </summary>
        public void GetTaskListHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery query)
        {
            this.GetTaskListHeadersAsync(session, query, null);
        }
        
        /// <summary>
        /// Starts the headers query without blocking. The outcome arrives via
        /// GetTaskListHeadersCompleted on the synchronization context captured by this call.
        /// </summary>
        public void GetTaskListHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery query, object userState)
        {
            // First call creates the delegates; later calls reuse them.
            if ((this.onBeginGetTaskListHeadersDelegate == null))
            {
                this.onBeginGetTaskListHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetTaskListHeaders);
            }
            if ((this.onEndGetTaskListHeadersDelegate == null))
            {
                this.onEndGetTaskListHeadersDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetTaskListHeaders);
            }
            if ((this.onGetTaskListHeadersCompletedDelegate == null))
            {
                this.onGetTaskListHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTaskListHeadersCompleted);
            }
            // Two-element array (session, query); OnBeginGetTaskListHeaders reads exactly these
            // two positions.
            base.InvokeAsync(this.onBeginGetTaskListHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetTaskListHeadersDelegate, this.onGetTaskListHeadersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the GetTaskListRequest message to the channel proxy.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetTaskList(GetTaskListRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetTaskList(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a request for a single task list identified by guid. It uses
        /// TaskListContentFilterFlag, not the info-dialog flag type used earlier in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetTaskList(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListContentFilterFlag flags, System.AsyncCallback callback, object asyncState)
        {
            GetTaskListRequest inValue = new GetTaskListRequest();
            inValue.session = session;
            inValue.guid = guid;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginGetTaskList(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTaskListResponse ISettingsService.EndGetTaskList(System.IAsyncResult result)
        {
            return base.Channel.EndGetTaskList(result);
        }
        
        /// <summary>
        /// Returns the single TaskList from the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private RalviVik.WAFServices.DataContracts.FileCabinet.TaskList EndGetTaskList(System.IAsyncResult result)
        {
            // The cast selects the response-returning explicit member instead of this method.
            GetTaskListResponse retVal = ((ISettingsService)(this)).EndGetTaskList(result);
            return retVal.GetTaskListResult;
        }
        
        /// <summary>
        /// Slots are 0 session, 1 guid, 2 flags, in the order packed by GetTaskListAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetTaskList(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            ClientServiceSession _session = ((ClientServiceSession)(inValues[0]));
            // Slot 1 must be a boxed Guid. A null or wrong type throws here, and InvokeAsync does
            // not catch failures from the begin step.
            System.Guid _guid = ((System.Guid)(inValues[1]));
            RalviVik.WAFServices.DataContracts.FileCabinet.TaskListContentFilterFlag _flags = ((RalviVik.WAFServices.DataContracts.FileCabinet.TaskListContentFilterFlag)(inValues[2]));
            return this.BeginGetTaskList(_session, _guid, _flags, callback, asyncState);
        }
        
        /// <summary>
        /// The TaskList becomes e.Results[0] for GetTaskListCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetTaskList(System.IAsyncResult result)
        {
            RalviVik.WAFServices.DataContracts.FileCabinet.TaskList retVal = this.EndGetTaskList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetTaskListCompleted with the result or error, or does nothing without a handler.
        /// </summary>
        private void OnGetTaskListCompleted(object state)
        {
            if ((this.GetTaskListCompleted != null))
            {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTaskListCompleted(this, new GetTaskListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null user state.
        /// </summary>
        public void GetTaskListAsync(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListContentFilterFlag flags)
        {
            this.GetTaskListAsync(session, guid, flags, null);
        }
        
        /// <summary>
        /// Non-blocking fetch of one task list. The result is delivered only through
        /// GetTaskListCompleted.
        /// </summary>
        public void GetTaskListAsync(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListContentFilterFlag flags, object userState)
        {
            // Delegates are created once per client instance and shared by all later
            // GetTaskListAsync calls.
            if ((this.onBeginGetTaskListDelegate == null))
            {
                this.onBeginGetTaskListDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetTaskList);
            }
            if ((this.onEndGetTaskListDelegate == null))
            {
                this.onEndGetTaskListDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetTaskList);
            }
            if ((this.onGetTaskListCompletedDelegate == null))
            {
                this.onGetTaskListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTaskListCompleted);
            }
            // Order (session, guid, flags) must match the slot indices in OnBeginGetTaskList.
            base.InvokeAsync(this.onBeginGetTaskListDelegate, new object[] {
                        session,
                        guid,
                        flags}, this.onEndGetTaskListDelegate, this.onGetTaskListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes the GetTaskListsRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetTaskLists(GetTaskListsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetTaskLists(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a query-based request for full task lists, combining the query with
        /// TaskListContentFilterFlag.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetTaskLists(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListContentFilterFlag flags, System.AsyncCallback callback, object asyncState)
        {
            GetTaskListsRequest inValue = new GetTaskListsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginGetTaskLists(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTaskListsResponse ISettingsService.EndGetTaskLists(System.IAsyncResult result)
        {
            return base.Channel.EndGetTaskLists(result);
        }
        
        /// <summary>
        /// Returns the TaskList collection carried by the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.TaskList> EndGetTaskLists(System.IAsyncResult result)
        {
            // The interface cast avoids binding back to this method.
            GetTaskListsResponse retVal = ((ISettingsService)(this)).EndGetTaskLists(result);
            return retVal.GetTaskListsResult;
        }
        
        /// <summary>
        /// Slots are 0 session, 1 query, 2 flags, as packed in GetTaskListsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetTaskLists(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            ClientServiceSession _session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery _query = ((RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.FileCabinet.TaskListContentFilterFlag _flags = ((RalviVik.WAFServices.DataContracts.FileCabinet.TaskListContentFilterFlag)(inValues[2]));
            return this.BeginGetTaskLists(_session, _query, _flags, callback, asyncState);
        }
        
        /// <summary>
        /// Places the collection at e.Results[0].
        /// </summary>
        private object[] OnEndGetTaskLists(System.IAsyncResult result)
        {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.TaskList> retVal = this.EndGetTaskLists(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetTaskListsCompleted if anyone subscribed; otherwise the outcome is discarded.
        /// </summary>
        private void OnGetTaskListsCompleted(object state)
        {
            if ((this.GetTaskListsCompleted != null))
            {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTaskListsCompleted(this, new GetTaskListsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null user state.
        /// </summary>
        public void GetTaskListsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListContentFilterFlag flags)
        {
            this.GetTaskListsAsync(session, query, flags, null);
        }
        
        /// <summary>
        /// Starts the task-list query; the collection arrives through GetTaskListsCompleted.
        /// </summary>
        public void GetTaskListsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListContentFilterFlag flags, object userState)
        {
            // Lazy, once-per-client creation of the three delegates.
            if ((this.onBeginGetTaskListsDelegate == null))
            {
                this.onBeginGetTaskListsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetTaskLists);
            }
            if ((this.onEndGetTaskListsDelegate == null))
            {
                this.onEndGetTaskListsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetTaskLists);
            }
            if ((this.onGetTaskListsCompletedDelegate == null))
            {
                this.onGetTaskListsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTaskListsCompleted);
            }
            // Order (session, query, flags) must match OnBeginGetTaskLists.
            base.InvokeAsync(this.onBeginGetTaskListsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndGetTaskListsDelegate, this.onGetTaskListsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the SaveTaskListRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginSaveTaskList(SaveTaskListRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSaveTaskList(request, callback, asyncState);
        }
        
        /// <summary>
        /// The TaskList goes out as the request's settings field, together with SaveFlags from the
        /// SettingsService contracts rather than the content-filter flags used for reads.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveTaskList(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TaskList settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState)
        {
            SaveTaskListRequest inValue = new SaveTaskListRequest();
            inValue.session = session;
            inValue.settings = settings;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginSaveTaskList(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the save and returns the response message, whose contents the client does not
        /// use.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveTaskListResponse ISettingsService.EndSaveTaskList(System.IAsyncResult result)
        {
            return base.Channel.EndSaveTaskList(result);
        }
        
        /// <summary>
        /// Even with no result, End still has to be called: it completes the call and rethrows any
        /// fault, which InvokeAsync turns into the completion's Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveTaskList(System.IAsyncResult result)
        {
            ((ISettingsService)(this)).EndSaveTaskList(result);
        }
        
        /// <summary>
        /// Slots are 0 session, 1 settings (the TaskList), 2 flags, as packed in SaveTaskListAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSaveTaskList(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            ClientServiceSession _session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.FileCabinet.TaskList _settings = ((RalviVik.WAFServices.DataContracts.FileCabinet.TaskList)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags _flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveTaskList(_session, _settings, _flags, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null instead of an array because the save has no result, so the completion's
        /// Results is null even on success.
        /// </summary>
        private object[] OnEndSaveTaskList(System.IAsyncResult result)
        {
            this.EndSaveTaskList(result);
            return null;
        }
        
        /// <summary>
        /// Raises SaveTaskListCompleted. Success shows only as e.Error being null.
        /// </summary>
        private void OnSaveTaskListCompleted(object state)
        {
            if ((this.SaveTaskListCompleted != null))
            {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // Plain AsyncCompletedEventArgs: handlers get Error, Cancelled and UserState, with
                // no payload.
                this.SaveTaskListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null user state.
        /// </summary>
        public void SaveTaskListAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TaskList settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags)
        {
            this.SaveTaskListAsync(session, settings, flags, null);
        }
        
        /// <summary>
        /// Starts the save without blocking. Completion, including any service fault, is reported
        /// only through SaveTaskListCompleted.
        /// </summary>
        public void SaveTaskListAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TaskList settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState)
        {
            // Delegates are built on first use and reused for later saves on this client.
            if ((this.onBeginSaveTaskListDelegate == null))
            {
                this.onBeginSaveTaskListDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginSaveTaskList);
            }
            if ((this.onEndSaveTaskListDelegate == null))
            {
                this.onEndSaveTaskListDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndSaveTaskList);
            }
            if ((this.onSaveTaskListCompletedDelegate == null))
            {
                this.onSaveTaskListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveTaskListCompleted);
            }
            // Order (session, settings, flags) must match the casts in OnBeginSaveTaskList.
            base.InvokeAsync(this.onBeginSaveTaskListDelegate, new object[] {
                        session,
                        settings,
                        flags}, this.onEndSaveTaskListDelegate, this.onSaveTaskListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the DeleteTaskListsRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginDeleteTaskLists(DeleteTaskListsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeleteTaskLists(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a delete request that selects task lists by query rather than by guid, with
        /// DeleteFlags from the SettingsService contracts.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteTaskLists(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState)
        {
            DeleteTaskListsRequest inValue = new DeleteTaskListsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginDeleteTaskLists(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the delete and returns the response message, which the client does not use.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteTaskListsResponse ISettingsService.EndDeleteTaskLists(System.IAsyncResult result)
        {
            return base.Channel.EndDeleteTaskLists(result);
        }
        
        /// <summary>
        /// Calling End completes the delete and rethrows any service fault into InvokeAsync's Error
        /// handling.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeleteTaskLists(System.IAsyncResult result)
        {
            ((ISettingsService)(this)).EndDeleteTaskLists(result);
        }
        
        /// <summary>
        /// Slots are 0 session, 1 query, 2 flags, in the order the delete call packs them.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteTaskLists(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            ClientServiceSession _session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery _query = ((RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags _flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteTaskLists(_session, _query, _flags, callback, asyncState);
        }
        
        /// <summary>
        /// No result to report, so this returns null and the completion's Results stays null.
        /// </summary>
        private object[] OnEndDeleteTaskLists(System.IAsyncResult result)
        {
            this.EndDeleteTaskLists(result);
            return null;
        }
        
        /// <summary>
        /// Raises DeleteTaskListsCompleted with only error, cancellation and user-state
        /// information.
        /// </summary>
        private void OnDeleteTaskListsCompleted(object state)
        {
            if ((this.DeleteTaskListsCompleted != null))
            {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // As with the save, a handler detects success by checking that e.Error is null.
                this.DeleteTaskListsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null user state; the outcome arrives only through
        /// DeleteTaskListsCompleted.
        /// </summary>
        public void DeleteTaskListsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.TaskListQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags)
        {
            this.DeleteTaskListsAsync(session, query, flags, null);
        }
    }
}
