/*
 * Runs several settings-service operations on the event-based asynchronous pattern through
 * ClientBase: saving a database connection, listing storage locations and their headers, saving a
 * storage location, listing file connections and their headers, saving a file connection, and
 * fetching SMTP connection headers. Most operations follow one chain. A public XAsync method
 * caches three delegates in fields and hands its arguments to ClientBase.InvokeAsync as an object
 * array. InvokeAsync calls OnBeginX, which unpacks the array by position and calls a private
 * BeginX that wraps the values in a request message and starts the call on base.Channel through an
 * explicit interface member. When the call finishes, OnEndX unwraps the response into an array,
 * and OnXCompleted is posted to the caller's synchronization context to raise the XCompleted
 * event.
 */
namespace RalviVik.WAFServices.Clients
{
    using System.Collections.ObjectModel;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    /// <remarks/>
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>, RalviVik.WAFServices.Clients.ISettingsService {
        
        /// <remarks/>
        public void SaveDatabaseConnectionAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            // The three delegates are created on the first call and kept in fields, so later calls
            // reuse the same instances instead of allocating new ones; each null check is
            // independent, so a field already set is left as it is.
            if ((this.onBeginSaveDatabaseConnectionDelegate == null)) {
                this.onBeginSaveDatabaseConnectionDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginSaveDatabaseConnection);
            }
            if ((this.onEndSaveDatabaseConnectionDelegate == null)) {
                this.onEndSaveDatabaseConnectionDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndSaveDatabaseConnection);
            }
            // The completion callback is a SendOrPostCallback because InvokeAsync posts it through
            // the synchronization context captured for this call, so the completed event is raised
            // on that context, such as a UI thread, rather than on the thread that finished the
            // channel call.
            if ((this.onSaveDatabaseConnectionCompletedDelegate == null)) {
                this.onSaveDatabaseConnectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveDatabaseConnectionCompleted);
            }
            // The array holds session, connection and flags in that order and is what the begin
            // handler receives as its inValues, so its positions are part of the handoff;
            // userState is returned unchanged in the completion args so a caller can tell
            // overlapping calls apart.
            this.InvokeAsync(this.onBeginSaveDatabaseConnectionDelegate, new object[] {
                        session,
                        connection,
                        flags}, this.onEndSaveDatabaseConnectionDelegate, this.onSaveDatabaseConnectionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that passes an already built request message straight to the
        /// channel that ClientBase created. It can be reached only through an ISettingsService
        /// reference, which is why the private overload below casts this to the interface.
        /// EditorBrowsable Advanced keeps it out of default IntelliSense listings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetStorageLocationHeaders(RalviVik.WAFServices.Clients.GetStorageLocationHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetStorageLocationHeaders(request, callback, asyncState);
        }
        
        /// <summary>
        /// Private overload that takes loose parameters, builds the
        /// GetStorageLocationHeadersRequest message from them and starts the call. It is the target
        /// of OnBeginGetStorageLocationHeaders, so callers never construct the message type
        /// themselves.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetStorageLocationHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationQuery query, System.AsyncCallback callback, object asyncState) {
            // Each call gets its own request object, so two calls in flight do not share a message
            // instance.
            RalviVik.WAFServices.Clients.GetStorageLocationHeadersRequest inValue = new RalviVik.WAFServices.Clients.GetStorageLocationHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            // The cast is needed to reach the explicit implementation; a plain call on this would
            // find only this private four-argument overload and would not accept a request
            // message.
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetStorageLocationHeaders(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call and returns the whole response message; a fault or communication
        /// error recorded for the call is thrown from here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetStorageLocationHeadersResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetStorageLocationHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetStorageLocationHeaders(result);
        }
        
        /// <summary>
        /// Reduces the response message to the collection the caller wants;
        /// OnEndGetStorageLocationHeaders then packs that collection for the completed event.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationHeader> EndGetStorageLocationHeaders(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetStorageLocationHeadersResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetStorageLocationHeaders(result);
            // The collection is returned as deserialized, by reference, with no copy and no check
            // for null.
            return retVal.GetStorageLocationHeadersResult;
        }
        
        /// <summary>
        /// Begin handler that InvokeAsync calls with the array built in
        /// GetStorageLocationHeadersAsync. Index 0 must hold the session and index 1 the query; an
        /// element of another type makes the cast throw InvalidCastException, while a null element
        /// passes through as null.
        /// </summary>
        private System.IAsyncResult OnBeginGetStorageLocationHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationQuery query = ((RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationQuery)(inValues[1]));
            return this.BeginGetStorageLocationHeaders(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// End handler that InvokeAsync runs when the channel call finishes. An exception from
        /// EndGetStorageLocationHeaders is caught by InvokeAsync and reported as Error on the
        /// completion args rather than escaping to the caller.
        /// </summary>
        private object[] OnEndGetStorageLocationHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationHeader> retVal = this.EndGetStorageLocationHeaders(result);
            // A one-element array is returned because InvokeAsync exposes this array as Results.
            // Example: a query answered with three headers yields an array of length one whose
            // single element is the collection of three.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted callback that converts ClientBase's generic completion args into the typed args
        /// for this operation; state is the InvokeAsyncCompletedEventArgs that InvokeAsync built
        /// from the end handler's array.
        /// </summary>
        private void OnGetStorageLocationHeadersCompleted(object state) {
            // With no subscriber the result, including any error, is discarded without notice.
            if ((this.GetStorageLocationHeadersCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState pass through unchanged, so a failed call
                // still raises the event, with Error set, instead of throwing on the caller's
                // context.
                this.GetStorageLocationHeadersCompleted(this, new RalviVik.WAFServices.Clients.GetStorageLocationHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetStorageLocationHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationQuery query) {
            // Shorter overload: it passes null as userState, so the completion args carry no token
            // to tell this call from others running at the same time.
            this.GetStorageLocationHeadersAsync(session, query, null);
        }
        
        /// <remarks/>
        public void GetStorageLocationHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationQuery query, object userState) {
            // Delegates for this operation are cached in their own fields on first use and reused
            // by later calls.
            if ((this.onBeginGetStorageLocationHeadersDelegate == null)) {
                this.onBeginGetStorageLocationHeadersDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginGetStorageLocationHeaders);
            }
            if ((this.onEndGetStorageLocationHeadersDelegate == null)) {
                this.onEndGetStorageLocationHeadersDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndGetStorageLocationHeaders);
            }
            // The completed callback is wrapped as a SendOrPostCallback so InvokeAsync can post it
            // back to the context of the thread that called this method.
            if ((this.onGetStorageLocationHeadersCompletedDelegate == null)) {
                this.onGetStorageLocationHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStorageLocationHeadersCompleted);
            }
            // The order session, then query, matches the indices OnBeginGetStorageLocationHeaders
            // reads; InvokeAsync returns at once, and the result arrives only through
            // GetStorageLocationHeadersCompleted.
            this.InvokeAsync(this.onBeginGetStorageLocationHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetStorageLocationHeadersDelegate, this.onGetStorageLocationHeadersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit member that forwards the GetStorageLocations request message to the channel.
        /// This operation takes the same StorageLocationQuery type as the headers variant but
        /// yields full StorageLocation objects instead of StorageLocationHeader items.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetStorageLocations(RalviVik.WAFServices.Clients.GetStorageLocationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetStorageLocations(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs session and query into a new GetStorageLocationsRequest and starts the call
        /// through the interface cast, the same way as BeginGetStorageLocationHeaders.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetStorageLocations(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationQuery query, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.GetStorageLocationsRequest inValue = new RalviVik.WAFServices.Clients.GetStorageLocationsRequest();
            inValue.session = session;
            inValue.query = query;
            // Going through the interface reaches the explicit member above, which talks to
            // base.Channel.
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetStorageLocations(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetStorageLocationsResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetStorageLocations(System.IAsyncResult result) {
            // Ends the channel call; a fault or communication error recorded for the call is
            // thrown here and reaches InvokeAsync through EndGetStorageLocations.
            return base.Channel.EndGetStorageLocations(result);
        }
        
        /// <summary>
        /// Completes the call and returns only the GetStorageLocationsResult collection carried by
        /// the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocation> EndGetStorageLocations(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetStorageLocationsResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetStorageLocations(result);
            return retVal.GetStorageLocationsResult;
        }
        
        /// <summary>
        /// Unpacks the array built in GetStorageLocationsAsync by position: 0 is the session, 1 the
        /// query.
        /// </summary>
        private System.IAsyncResult OnBeginGetStorageLocations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationQuery query = ((RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationQuery)(inValues[1]));
            return this.BeginGetStorageLocations(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the collection as the single element of the array that becomes Results on the
        /// completion args.
        /// </summary>
        private object[] OnEndGetStorageLocations(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocation> retVal = this.EndGetStorageLocations(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the posted InvokeAsyncCompletedEventArgs into
        /// GetStorageLocationsCompletedEventArgs and raises the event on the captured context.
        /// </summary>
        private void OnGetStorageLocationsCompleted(object state) {
            // With no subscriber to GetStorageLocationsCompleted, the loaded collection or error
            // is discarded.
            if ((this.GetStorageLocationsCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState pass through unchanged, so a handler has
                // to check Error before using the result.
                this.GetStorageLocationsCompleted(this, new RalviVik.WAFServices.Clients.GetStorageLocationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetStorageLocationsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationQuery query) {
            // Passes null as userState, so overlapping calls cannot be told apart in the completed
            // handler.
            this.GetStorageLocationsAsync(session, query, null);
        }
        
        /// <remarks/>
        public void GetStorageLocationsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationQuery query, object userState) {
            // Begin, end and completion delegates for this operation are created once on first use
            // and kept in fields.
            if ((this.onBeginGetStorageLocationsDelegate == null)) {
                this.onBeginGetStorageLocationsDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginGetStorageLocations);
            }
            if ((this.onEndGetStorageLocationsDelegate == null)) {
                this.onEndGetStorageLocationsDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndGetStorageLocations);
            }
            if ((this.onGetStorageLocationsCompletedDelegate == null)) {
                this.onGetStorageLocationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStorageLocationsCompleted);
            }
            // Array order session, query is read by index in OnBeginGetStorageLocations; the call
            // returns immediately and reports through GetStorageLocationsCompleted.
            this.InvokeAsync(this.onBeginGetStorageLocationsDelegate, new object[] {
                        session,
                        query}, this.onEndGetStorageLocationsDelegate, this.onGetStorageLocationsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit member that forwards the save request message to the channel; unlike the get
        /// operations, the client keeps nothing from its response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginSaveStorageLocation(RalviVik.WAFServices.Clients.SaveStorageLocationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveStorageLocation(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a SaveStorageLocationRequest from three values: the session, the location to
        /// store and the SaveFlags sent along with it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveStorageLocation(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocation location, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.SaveStorageLocationRequest inValue = new RalviVik.WAFServices.Clients.SaveStorageLocationRequest();
            inValue.session = session;
            inValue.location = location;
            // The flags are copied into the message as given; this client does not check or
            // combine them.
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginSaveStorageLocation(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call and returns the response message; a service fault is thrown from
        /// here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.SaveStorageLocationResponse RalviVik.WAFServices.Clients.ISettingsService.EndSaveStorageLocation(System.IAsyncResult result) {
            return base.Channel.EndSaveStorageLocation(result);
        }
        
        /// <summary>
        /// Completes the save and drops the response message; its only effect for the caller is
        /// that a failure is thrown as an exception, which InvokeAsync turns into Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveStorageLocation(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndSaveStorageLocation(result);
        }
        
        /// <summary>
        /// Reads three positions from the array built in SaveStorageLocationAsync: 0 is the
        /// session, 1 the location, 2 the flags.
        /// </summary>
        private System.IAsyncResult OnBeginSaveStorageLocation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocation location = ((RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocation)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveStorageLocation(session, location, flags, callback, asyncState);
        }
        
        /// <summary>
        /// End handler for an operation with no result to hand on.
        /// </summary>
        private object[] OnEndSaveStorageLocation(System.IAsyncResult result) {
            this.EndSaveStorageLocation(result);
            // Returning null instead of an array is possible because
            // OnSaveStorageLocationCompleted never reads Results.
            return null;
        }
        
        /// <summary>
        /// Raises SaveStorageLocationCompleted with plain AsyncCompletedEventArgs, since a save
        /// yields no data.
        /// </summary>
        private void OnSaveStorageLocationCompleted(object state) {
            if ((this.SaveStorageLocationCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are reported; a handler treats the save as
                // succeeded when Error is null and Cancelled is false.
                this.SaveStorageLocationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SaveStorageLocationAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocation location, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            // Passes null as userState, leaving the completion args without a caller token.
            this.SaveStorageLocationAsync(session, location, flags, null);
        }
        
        /// <remarks/>
        public void SaveStorageLocationAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocation location, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            // The three delegates for the save are cached on first use; the end delegate points at
            // OnEndSaveStorageLocation, which yields no result array.
            if ((this.onBeginSaveStorageLocationDelegate == null)) {
                this.onBeginSaveStorageLocationDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginSaveStorageLocation);
            }
            if ((this.onEndSaveStorageLocationDelegate == null)) {
                this.onEndSaveStorageLocationDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndSaveStorageLocation);
            }
            if ((this.onSaveStorageLocationCompletedDelegate == null)) {
                this.onSaveStorageLocationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveStorageLocationCompleted);
            }
            // The array order session, location, flags must match the indices 0, 1 and 2 that
            // OnBeginSaveStorageLocation casts.
            this.InvokeAsync(this.onBeginSaveStorageLocationDelegate, new object[] {
                        session,
                        location,
                        flags}, this.onEndSaveStorageLocationDelegate, this.onSaveStorageLocationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit member that forwards the file-connection headers request to the channel; its
        /// query type comes from the Organization contracts, not from the SystemSettings ones used
        /// by the storage-location operations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetFileConnectionHeaders(RalviVik.WAFServices.Clients.GetFileConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFileConnectionHeaders(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a GetFileConnectionHeadersRequest from session and query and starts it through
        /// the interface cast, which is the only way to reach the explicit member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetFileConnectionHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.FileConnectionQuery query, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.GetFileConnectionHeadersRequest inValue = new RalviVik.WAFServices.Clients.GetFileConnectionHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetFileConnectionHeaders(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call and returns the response message; errors recorded for the call are
        /// thrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetFileConnectionHeadersResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetFileConnectionHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetFileConnectionHeaders(result);
        }
        
        /// <summary>
        /// Unwraps GetFileConnectionHeadersResult from the response; the collection reaches the
        /// completed event by reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.FileConnectionHeader> EndGetFileConnectionHeaders(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetFileConnectionHeadersResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetFileConnectionHeaders(result);
            return retVal.GetFileConnectionHeadersResult;
        }
        
        /// <summary>
        /// Casts array index 0 to the session and index 1 to the FileConnectionQuery, matching
        /// GetFileConnectionHeadersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetFileConnectionHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Organization.FileConnectionQuery query = ((RalviVik.WAFServices.DataContracts.Organization.FileConnectionQuery)(inValues[1]));
            return this.BeginGetFileConnectionHeaders(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the header collection as the only element of the array that InvokeAsync exposes as
        /// Results.
        /// </summary>
        private object[] OnEndGetFileConnectionHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.FileConnectionHeader> retVal = this.EndGetFileConnectionHeaders(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GetFileConnectionHeadersCompletedEventArgs from the posted generic args and
        /// raises the event on the captured context.
        /// </summary>
        private void OnGetFileConnectionHeadersCompleted(object state) {
            // Without a subscriber the headers or any error are discarded.
            if ((this.GetFileConnectionHeadersCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState pass through unchanged alongside Results, so
                // handlers check Error first.
                this.GetFileConnectionHeadersCompleted(this, new RalviVik.WAFServices.Clients.GetFileConnectionHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetFileConnectionHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.FileConnectionQuery query) {
            // Passes null as userState, so concurrent calls share no distinguishing token.
            this.GetFileConnectionHeadersAsync(session, query, null);
        }
        
        /// <remarks/>
        public void GetFileConnectionHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.FileConnectionQuery query, object userState) {
            // Delegates for the file-connection headers operation are created once and reused by
            // later calls.
            if ((this.onBeginGetFileConnectionHeadersDelegate == null)) {
                this.onBeginGetFileConnectionHeadersDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginGetFileConnectionHeaders);
            }
            if ((this.onEndGetFileConnectionHeadersDelegate == null)) {
                this.onEndGetFileConnectionHeadersDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndGetFileConnectionHeaders);
            }
            if ((this.onGetFileConnectionHeadersCompletedDelegate == null)) {
                this.onGetFileConnectionHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFileConnectionHeadersCompleted);
            }
            // session sits at index 0 and query at index 1, as OnBeginGetFileConnectionHeaders
            // expects.
            this.InvokeAsync(this.onBeginGetFileConnectionHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetFileConnectionHeadersDelegate, this.onGetFileConnectionHeadersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit member forwarding the GetFileConnections request to the channel; it takes the
        /// same FileConnectionQuery as the headers operation but returns full FileConnection
        /// objects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetFileConnections(RalviVik.WAFServices.Clients.GetFileConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFileConnections(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps session and query in a new GetFileConnectionsRequest per call and starts the call
        /// through the interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetFileConnections(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.FileConnectionQuery query, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.GetFileConnectionsRequest inValue = new RalviVik.WAFServices.Clients.GetFileConnectionsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetFileConnections(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call; a service fault is thrown here and becomes Error on the
        /// completion args.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetFileConnectionsResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetFileConnections(System.IAsyncResult result) {
            return base.Channel.EndGetFileConnections(result);
        }
        
        /// <summary>
        /// Returns the GetFileConnectionsResult collection from the response message without
        /// copying it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.FileConnection> EndGetFileConnections(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetFileConnectionsResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetFileConnections(result);
            return retVal.GetFileConnectionsResult;
        }
        
        /// <summary>
        /// Reads session from index 0 and query from index 1 of the array built in
        /// GetFileConnectionsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetFileConnections(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Organization.FileConnectionQuery query = ((RalviVik.WAFServices.DataContracts.Organization.FileConnectionQuery)(inValues[1]));
            return this.BeginGetFileConnections(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the collection as Results[0] for GetFileConnectionsCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetFileConnections(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.FileConnection> retVal = this.EndGetFileConnections(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted callback that raises GetFileConnectionsCompleted on the context captured when the
        /// call started.
        /// </summary>
        private void OnGetFileConnectionsCompleted(object state) {
            // With no handler attached the result and any error are discarded.
            if ((this.GetFileConnectionsCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are forwarded unchanged into the typed
                // args.
                this.GetFileConnectionsCompleted(this, new RalviVik.WAFServices.Clients.GetFileConnectionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetFileConnectionsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.FileConnectionQuery query) {
            // Passes null as userState.
            this.GetFileConnectionsAsync(session, query, null);
        }
        
        /// <remarks/>
        public void GetFileConnectionsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.FileConnectionQuery query, object userState) {
            // The three delegates are cached in fields on first use, as in the other operations.
            if ((this.onBeginGetFileConnectionsDelegate == null)) {
                this.onBeginGetFileConnectionsDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginGetFileConnections);
            }
            if ((this.onEndGetFileConnectionsDelegate == null)) {
                this.onEndGetFileConnectionsDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndGetFileConnections);
            }
            if ((this.onGetFileConnectionsCompletedDelegate == null)) {
                this.onGetFileConnectionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFileConnectionsCompleted);
            }
            // The array order session, query matches OnBeginGetFileConnections; the result arrives
            // only through GetFileConnectionsCompleted.
            this.InvokeAsync(this.onBeginGetFileConnectionsDelegate, new object[] {
                        session,
                        query}, this.onEndGetFileConnectionsDelegate, this.onGetFileConnectionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit member that forwards the file-connection save request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginSaveFileConnection(RalviVik.WAFServices.Clients.SaveFileConnectionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveFileConnection(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a SaveFileConnectionRequest from the session, the FileConnection to store and the
        /// SaveFlags, then starts the call through the interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveFileConnection(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.FileConnection connection, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.SaveFileConnectionRequest inValue = new RalviVik.WAFServices.Clients.SaveFileConnectionRequest();
            inValue.session = session;
            inValue.connection = connection;
            // The flags are placed in the message unchanged; any meaning they have is applied by
            // the service.
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginSaveFileConnection(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call and returns the response message; a failure is thrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.SaveFileConnectionResponse RalviVik.WAFServices.Clients.ISettingsService.EndSaveFileConnection(System.IAsyncResult result) {
            return base.Channel.EndSaveFileConnection(result);
        }
        
        /// <summary>
        /// Completes the save and drops the response, so its only observable effect is an exception
        /// on failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveFileConnection(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndSaveFileConnection(result);
        }
        
        /// <summary>
        /// Casts index 0 to the session, index 1 to the FileConnection and index 2 to SaveFlags,
        /// matching SaveFileConnectionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSaveFileConnection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Organization.FileConnection connection = ((RalviVik.WAFServices.DataContracts.Organization.FileConnection)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveFileConnection(session, connection, flags, callback, asyncState);
        }
        
        /// <summary>
        /// End handler for a call that produces no data.
        /// </summary>
        private object[] OnEndSaveFileConnection(System.IAsyncResult result) {
            this.EndSaveFileConnection(result);
            // null is returned because OnSaveFileConnectionCompleted builds
            // AsyncCompletedEventArgs and never reads Results.
            return null;
        }
        
        /// <summary>
        /// Reports completion of the save to SaveFileConnectionCompleted subscribers on the
        /// captured context.
        /// </summary>
        private void OnSaveFileConnectionCompleted(object state) {
            if ((this.SaveFileConnectionCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are available; success is Error null and
                // Cancelled false.
                this.SaveFileConnectionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SaveFileConnectionAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.FileConnection connection, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            // Passes null as userState.
            this.SaveFileConnectionAsync(session, connection, flags, null);
        }
        
        /// <remarks/>
        public void SaveFileConnectionAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.FileConnection connection, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            // Delegates for saving a file connection are created once on first use and reused
            // later.
            if ((this.onBeginSaveFileConnectionDelegate == null)) {
                this.onBeginSaveFileConnectionDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginSaveFileConnection);
            }
            if ((this.onEndSaveFileConnectionDelegate == null)) {
                this.onEndSaveFileConnectionDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndSaveFileConnection);
            }
            if ((this.onSaveFileConnectionCompletedDelegate == null)) {
                this.onSaveFileConnectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveFileConnectionCompleted);
            }
            // session, connection and flags take positions 0, 1 and 2, as
            // OnBeginSaveFileConnection reads them.
            this.InvokeAsync(this.onBeginSaveFileConnectionDelegate, new object[] {
                        session,
                        connection,
                        flags}, this.onEndSaveFileConnectionDelegate, this.onSaveFileConnectionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit member that forwards the SMTP connection headers request message to the channel
        /// ClientBase manages.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetSMTPConnectionHeaders(RalviVik.WAFServices.Clients.GetSMTPConnectionHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSMTPConnectionHeaders(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a GetSMTPConnectionHeadersRequest from the session and an SMTPConnectionQuery and
        /// starts the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetSMTPConnectionHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionQuery query, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.GetSMTPConnectionHeadersRequest inValue = new RalviVik.WAFServices.Clients.GetSMTPConnectionHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            // The interface cast is required to reach the explicit member that calls base.Channel.
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetSMTPConnectionHeaders(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call and returns the response message; faults are thrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetSMTPConnectionHeadersResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetSMTPConnectionHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetSMTPConnectionHeaders(result);
        }
        
        /// <summary>
        /// Reduces the response to its GetSMTPConnectionHeadersResult collection of
        /// SMTPConnectionHeader items.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionHeader> EndGetSMTPConnectionHeaders(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetSMTPConnectionHeadersResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetSMTPConnectionHeaders(result);
            // The collection is returned by reference as deserialized, with no copy and no null
            // check.
            return retVal.GetSMTPConnectionHeadersResult;
        }
        
        /// <summary>
        /// Begin handler that casts index 0 to the session and index 1 to the SMTPConnectionQuery
        /// before starting the call; a wrongly typed element throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetSMTPConnectionHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionQuery query = ((RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionQuery)(inValues[1]));
            return this.BeginGetSMTPConnectionHeaders(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// End handler that turns the header collection into the result array InvokeAsync publishes
        /// as Results.
        /// </summary>
        private object[] OnEndGetSMTPConnectionHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionHeader> retVal = this.EndGetSMTPConnectionHeaders(result);
            // A one-element array: Results[0] is the collection, so an answer with two headers
            // gives an array of length one holding both.
            return new object[] {
                    retVal};
        }
    }
}
