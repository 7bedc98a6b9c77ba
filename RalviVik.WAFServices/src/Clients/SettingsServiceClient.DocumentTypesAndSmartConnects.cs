/*
 * Exposes settings-service operations for global document types, document types and smart connects
 * as event-based asynchronous calls on the client proxy. Each operation follows the same chain.
 * The public XAsync method hands ClientBase.InvokeAsync an object array of arguments plus three
 * cached delegates. OnBeginX unpacks the array and calls BeginX, which wraps the arguments in a
 * request message and sends it through the ISettingsService channel. Once the reply arrives,
 * OnEndX calls EndX to unwrap the response into an object array, and OnXCompleted raises the
 * XCompleted event with that array, any error and the caller's userState.
 */
namespace RalviVik.WAFServices.Clients
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ServiceModel;
    using RalviVik.WAFServices.DataContracts.Organization;
    using RalviVik.WAFServices.DataContracts.SettingsService;
    using RalviVik.WAFServices.DataContracts.SmartConnect;
    




    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {

        /// <summary>
        /// Copies session and query into a new GetGlobalDocumentTypesRequest. Casting to
        /// ISettingsService reaches the explicit interface Begin method, which forwards to the
        /// channel; the returned IAsyncResult is what EndGetGlobalDocumentTypes later consumes.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetGlobalDocumentTypes(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.GlobalDocumentTypeQuery query, System.AsyncCallback callback, object asyncState) {
            GetGlobalDocumentTypesRequest inValue = new GetGlobalDocumentTypesRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetGlobalDocumentTypes(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call started by the matching Begin, using the same IAsyncResult.
        /// Any fault from the service surfaces here as an exception rather than at Begin time.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetGlobalDocumentTypesResponse ISettingsService.EndGetGlobalDocumentTypes(System.IAsyncResult result) {
            return base.Channel.EndGetGlobalDocumentTypes(result);
        }
        
        /// <summary>
        /// Unwraps the response message to the bare collection. The cast to ISettingsService is
        /// required: this private method and the explicit interface method share a name and
        /// parameter list, so an uncast call would bind to this method and recurse without end.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.GlobalDocumentType> EndGetGlobalDocumentTypes(System.IAsyncResult result) {
            GetGlobalDocumentTypesResponse retVal = ((ISettingsService)(this)).EndGetGlobalDocumentTypes(result);
            return retVal.GetGlobalDocumentTypesResult;
        }
        
        /// <summary>
        /// Reads the arguments in the exact order GetGlobalDocumentTypesAsync packed them: index 0
        /// is the session and index 1 the query. Reordering either side makes these casts fail with
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetGlobalDocumentTypes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Organization.GlobalDocumentTypeQuery query = ((RalviVik.WAFServices.DataContracts.Organization.GlobalDocumentTypeQuery)(inValues[1]));
            return this.BeginGetGlobalDocumentTypes(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the collection into a one-element array, because InvokeAsync hands this array to
        /// the completion callback as InvokeAsyncCompletedEventArgs.Results.
        /// </summary>
        private object[] OnEndGetGlobalDocumentTypes(System.IAsyncResult result) {
            ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.GlobalDocumentType> retVal = this.EndGetGlobalDocumentTypes(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this callback through the AsyncOperation it creates, so it runs on the
        /// synchronization context that was current when GetGlobalDocumentTypesAsync was called
        /// (for example a UI thread). If no handler is attached, the result and any error are
        /// dropped without notice.
        /// </summary>
        private void OnGetGlobalDocumentTypesCompleted(object state) {
            if ((this.GetGlobalDocumentTypesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into the typed event
                // arguments. A failed call reaches the handler through Error rather than as a
                // thrown exception.
                this.GetGlobalDocumentTypesCompleted(this, new GetGlobalDocumentTypesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState, so handlers cannot tell apart
        /// overlapping calls made this way.
        /// </summary>
        public void GetGlobalDocumentTypesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.GlobalDocumentTypeQuery query) {
            this.GetGlobalDocumentTypesAsync(session, query, null);
        }

        /// <summary>
        /// Creates the begin, end and completion delegates on first use and caches them in fields.
        /// Every later call of this operation reuses the same three instances instead of allocating
        /// new ones.
        /// </summary>
        public void GetGlobalDocumentTypesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.GlobalDocumentTypeQuery query, object userState) {
            if ((this.onBeginGetGlobalDocumentTypesDelegate == null)) {
                this.onBeginGetGlobalDocumentTypesDelegate = new BeginOperationDelegate(this.OnBeginGetGlobalDocumentTypes);
            }
            if ((this.onEndGetGlobalDocumentTypesDelegate == null)) {
                this.onEndGetGlobalDocumentTypesDelegate = new EndOperationDelegate(this.OnEndGetGlobalDocumentTypes);
            }
            if ((this.onGetGlobalDocumentTypesCompletedDelegate == null)) {
                this.onGetGlobalDocumentTypesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGlobalDocumentTypesCompleted);
            }
            // The argument array order here (session, query) is the contract
            // OnBeginGetGlobalDocumentTypes relies on. userState travels untouched to the
            // Completed event.
            base.InvokeAsync(this.onBeginGetGlobalDocumentTypesDelegate, new object[] {
                        session,
                        query}, this.onEndGetGlobalDocumentTypesDelegate, this.onGetGlobalDocumentTypesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends an already built SaveDocumentTypeRequest straight to the channel. The private
        /// overload below builds that request from loose arguments.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginSaveDocumentType(SaveDocumentTypeRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveDocumentType(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs session, the document type and the save flags into the request message before
        /// starting the call.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveDocumentType(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.DocumentType data, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            SaveDocumentTypeRequest inValue = new SaveDocumentTypeRequest();
            inValue.session = session;
            inValue.data = data;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginSaveDocumentType(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the save on the channel. The response message carries no value that this client
        /// uses.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SaveDocumentTypeResponse ISettingsService.EndSaveDocumentType(System.IAsyncResult result) {
            return base.Channel.EndSaveDocumentType(result);
        }
        
        /// <summary>
        /// Discards the response but must still run, because ending the call is where a service
        /// fault is raised and then reported as the event's Error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private void EndSaveDocumentType(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndSaveDocumentType(result);
        }
        
        /// <summary>
        /// Unpacks three arguments by position: 0 session, 1 document type, 2 save flags. This must
        /// match the array built in SaveDocumentTypeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSaveDocumentType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Organization.DocumentType data = ((RalviVik.WAFServices.DataContracts.Organization.DocumentType)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveDocumentType(session, data, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the save yields no value. The completion callback therefore gets no
        /// Results to pass on.
        /// </summary>
        private object[] OnEndSaveDocumentType(System.IAsyncResult result) {
            this.EndSaveDocumentType(result);
            return null;
        }
        
        /// <summary>
        /// Raises the event with plain AsyncCompletedEventArgs, carrying only error, cancellation
        /// and userState, since there is no result payload.
        /// </summary>
        private void OnSaveDocumentTypeCompleted(object state) {
            if ((this.SaveDocumentTypeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveDocumentTypeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SaveDocumentTypeAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.DocumentType data, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveDocumentTypeAsync(session, data, flags, null);
        }

        /// <summary>
        /// Lazily fills the three delegate fields for the save operation, so repeated saves share
        /// one set of delegates.
        /// </summary>
        public void SaveDocumentTypeAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.DocumentType data, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            if ((this.onBeginSaveDocumentTypeDelegate == null)) {
                this.onBeginSaveDocumentTypeDelegate = new BeginOperationDelegate(this.OnBeginSaveDocumentType);
            }
            if ((this.onEndSaveDocumentTypeDelegate == null)) {
                this.onEndSaveDocumentTypeDelegate = new EndOperationDelegate(this.OnEndSaveDocumentType);
            }
            if ((this.onSaveDocumentTypeCompletedDelegate == null)) {
                this.onSaveDocumentTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveDocumentTypeCompleted);
            }
            // Argument order session, data, flags must stay aligned with the indexes read in
            // OnBeginSaveDocumentType.
            base.InvokeAsync(this.onBeginSaveDocumentTypeDelegate, new object[] {
                        session,
                        data,
                        flags}, this.onEndSaveDocumentTypeDelegate, this.onSaveDocumentTypeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a prepared delete request to the channel unchanged.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginDeleteDocumentTypes(DeleteDocumentTypesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteDocumentTypes(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the delete request from a DocumentTypeQuery and delete flags. The query selects
        /// which document types the service acts on, rather than a single item.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteDocumentTypes(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.DocumentTypeQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            DeleteDocumentTypesRequest inValue = new DeleteDocumentTypesRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginDeleteDocumentTypes(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the delete on the channel with the IAsyncResult from the matching Begin.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        DeleteDocumentTypesResponse ISettingsService.EndDeleteDocumentTypes(System.IAsyncResult result) {
            return base.Channel.EndDeleteDocumentTypes(result);
        }
        
        /// <summary>
        /// Called only to finish the call and surface faults. The response object is ignored.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private void EndDeleteDocumentTypes(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndDeleteDocumentTypes(result);
        }
        
        /// <summary>
        /// Index 0 is the session, 1 the query and 2 the delete flags, matching the array built in
        /// DeleteDocumentTypesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteDocumentTypes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Organization.DocumentTypeQuery query = ((RalviVik.WAFServices.DataContracts.Organization.DocumentTypeQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteDocumentTypes(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Yields null because deletion returns nothing to report besides success or failure.
        /// </summary>
        private object[] OnEndDeleteDocumentTypes(System.IAsyncResult result) {
            this.EndDeleteDocumentTypes(result);
            return null;
        }
        
        /// <summary>
        /// Success is signalled only by Error being null in the raised AsyncCompletedEventArgs.
        /// </summary>
        private void OnDeleteDocumentTypesCompleted(object state) {
            if ((this.DeleteDocumentTypesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteDocumentTypesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without userState; it passes null through.
        /// </summary>
        public void DeleteDocumentTypesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.DocumentTypeQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.DeleteDocumentTypesAsync(session, query, flags, null);
        }

        /// <summary>
        /// Same lazy delegate caching as the other operations, using this operation's own three
        /// fields.
        /// </summary>
        public void DeleteDocumentTypesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.DocumentTypeQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState) {
            if ((this.onBeginDeleteDocumentTypesDelegate == null)) {
                this.onBeginDeleteDocumentTypesDelegate = new BeginOperationDelegate(this.OnBeginDeleteDocumentTypes);
            }
            if ((this.onEndDeleteDocumentTypesDelegate == null)) {
                this.onEndDeleteDocumentTypesDelegate = new EndOperationDelegate(this.OnEndDeleteDocumentTypes);
            }
            if ((this.onDeleteDocumentTypesCompletedDelegate == null)) {
                this.onDeleteDocumentTypesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteDocumentTypesCompleted);
            }
            // Packs session, query and flags in the order the OnBegin method unpacks them.
            base.InvokeAsync(this.onBeginDeleteDocumentTypesDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteDocumentTypesDelegate, this.onDeleteDocumentTypesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts a count request on the channel with the given message.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginCountSmartConnects(CountSmartConnectsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCountSmartConnects(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps session and a SmartConnectQuery into a CountSmartConnectsRequest.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginCountSmartConnects(ClientServiceSession session, SmartConnectQuery query, System.AsyncCallback callback, object asyncState) {
            CountSmartConnectsRequest inValue = new CountSmartConnectsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginCountSmartConnects(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the count call on the channel and returns the full response message.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        CountSmartConnectsResponse ISettingsService.EndCountSmartConnects(System.IAsyncResult result) {
            return base.Channel.EndCountSmartConnects(result);
        }
        
        /// <summary>
        /// Extracts the count as an unsigned 32-bit value. A count of zero is an ordinary result,
        /// not an error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private uint EndCountSmartConnects(System.IAsyncResult result) {
            CountSmartConnectsResponse retVal = ((ISettingsService)(this)).EndCountSmartConnects(result);
            return retVal.CountSmartConnectsResult;
        }
        
        /// <summary>
        /// Reads session at index 0 and query at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginCountSmartConnects(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            SmartConnectQuery query = ((SmartConnectQuery)(inValues[1]));
            return this.BeginCountSmartConnects(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// The uint is boxed into the single-element Results array that
        /// CountSmartConnectsCompletedEventArgs receives.
        /// </summary>
        private object[] OnEndCountSmartConnects(System.IAsyncResult result) {
            uint retVal = this.EndCountSmartConnects(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Turns the posted InvokeAsyncCompletedEventArgs into
        /// CountSmartConnectsCompletedEventArgs, passing along the boxed count.
        /// </summary>
        private void OnCountSmartConnectsCompleted(object state) {
            if ((this.CountSmartConnectsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CountSmartConnectsCompleted(this, new CountSmartConnectsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null userState variant.
        /// </summary>
        public void CountSmartConnectsAsync(ClientServiceSession session, SmartConnectQuery query) {
            this.CountSmartConnectsAsync(session, query, null);
        }

        /// <summary>
        /// Caches the count operation's delegates on first use.
        /// </summary>
        public void CountSmartConnectsAsync(ClientServiceSession session, SmartConnectQuery query, object userState) {
            if ((this.onBeginCountSmartConnectsDelegate == null)) {
                this.onBeginCountSmartConnectsDelegate = new BeginOperationDelegate(this.OnBeginCountSmartConnects);
            }
            if ((this.onEndCountSmartConnectsDelegate == null)) {
                this.onEndCountSmartConnectsDelegate = new EndOperationDelegate(this.OnEndCountSmartConnects);
            }
            if ((this.onCountSmartConnectsCompletedDelegate == null)) {
                this.onCountSmartConnectsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCountSmartConnectsCompleted);
            }
            // Arguments are packed as session, query.
            base.InvokeAsync(this.onBeginCountSmartConnectsDelegate, new object[] {
                        session,
                        query}, this.onEndCountSmartConnectsDelegate, this.onCountSmartConnectsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a single smart-connect fetch request to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetSmartConnect(GetSmartConnectRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSmartConnect(request, callback, asyncState);
        }
        
        /// <summary>
        /// Identifies one smart connect by Guid, with SmartConnectContentFilterFlags passed to the
        /// service alongside it.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetSmartConnect(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectContentFilterFlags flags, System.AsyncCallback callback, object asyncState) {
            GetSmartConnectRequest inValue = new GetSmartConnectRequest();
            inValue.session = session;
            inValue.guid = guid;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginGetSmartConnect(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the fetch and returns the response message.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetSmartConnectResponse ISettingsService.EndGetSmartConnect(System.IAsyncResult result) {
            return base.Channel.EndGetSmartConnect(result);
        }
        
        /// <summary>
        /// Unwraps the response to its SmartConnectConfiguration.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private SmartConnectConfiguration EndGetSmartConnect(System.IAsyncResult result) {
            GetSmartConnectResponse retVal = ((ISettingsService)(this)).EndGetSmartConnect(result);
            return retVal.GetSmartConnectResult;
        }
        
        /// <summary>
        /// Positions are 0 session, 1 guid, 2 flags.
        /// </summary>
        private System.IAsyncResult OnBeginGetSmartConnect(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            // Guid is a value type, so this cast unboxes it. If index 1 held anything other than a
            // boxed Guid, the unbox would throw InvalidCastException.
            System.Guid guid = ((System.Guid)(inValues[1]));
            SmartConnectContentFilterFlags flags = ((SmartConnectContentFilterFlags)(inValues[2]));
            return this.BeginGetSmartConnect(session, guid, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the configuration in a one-element array for the completion callback.
        /// </summary>
        private object[] OnEndGetSmartConnect(System.IAsyncResult result) {
            SmartConnectConfiguration retVal = this.EndGetSmartConnect(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetSmartConnectCompleted with typed event arguments built from the posted state.
        /// </summary>
        private void OnGetSmartConnectCompleted(object state) {
            if ((this.GetSmartConnectCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSmartConnectCompleted(this, new GetSmartConnectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetSmartConnectAsync(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectContentFilterFlags flags) {
            this.GetSmartConnectAsync(session, guid, flags, null);
        }

        /// <summary>
        /// Lazily sets up the three delegates for fetching one smart connect.
        /// </summary>
        public void GetSmartConnectAsync(ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectContentFilterFlags flags, object userState) {
            if ((this.onBeginGetSmartConnectDelegate == null)) {
                this.onBeginGetSmartConnectDelegate = new BeginOperationDelegate(this.OnBeginGetSmartConnect);
            }
            if ((this.onEndGetSmartConnectDelegate == null)) {
                this.onEndGetSmartConnectDelegate = new EndOperationDelegate(this.OnEndGetSmartConnect);
            }
            if ((this.onGetSmartConnectCompletedDelegate == null)) {
                this.onGetSmartConnectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSmartConnectCompleted);
            }
            // Packs session, guid and flags; guid is boxed here and unboxed in
            // OnBeginGetSmartConnect.
            base.InvokeAsync(this.onBeginGetSmartConnectDelegate, new object[] {
                        session,
                        guid,
                        flags}, this.onEndGetSmartConnectDelegate, this.onGetSmartConnectCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a headers request straight to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetSmartConnectHeaders(GetSmartConnectHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSmartConnectHeaders(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the headers request from a SmartConnectQuery, the same query type used by the
        /// count operation.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetSmartConnectHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query, System.AsyncCallback callback, object asyncState) {
            GetSmartConnectHeadersRequest inValue = new GetSmartConnectHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetSmartConnectHeaders(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the headers call on the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetSmartConnectHeadersResponse ISettingsService.EndGetSmartConnectHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetSmartConnectHeaders(result);
        }
        
        /// <summary>
        /// Returns the header collection taken from the response message.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private ObservableCollection<SmartConnectHeader> EndGetSmartConnectHeaders(System.IAsyncResult result) {
            GetSmartConnectHeadersResponse retVal = ((ISettingsService)(this)).EndGetSmartConnectHeaders(result);
            return retVal.GetSmartConnectHeadersResult;
        }
        
        /// <summary>
        /// Reads session and query from indexes 0 and 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetSmartConnectHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query = ((RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery)(inValues[1]));
            return this.BeginGetSmartConnectHeaders(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the header collection into the Results array.
        /// </summary>
        private object[] OnEndGetSmartConnectHeaders(System.IAsyncResult result) {
            ObservableCollection<RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectHeader> retVal = this.EndGetSmartConnectHeaders(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the headers event with the collection, error, cancellation flag and userState.
        /// </summary>
        private void OnGetSmartConnectHeadersCompleted(object state) {
            if ((this.GetSmartConnectHeadersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSmartConnectHeadersCompleted(this, new GetSmartConnectHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetSmartConnectHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query) {
            this.GetSmartConnectHeadersAsync(session, query, null);
        }

        /// <summary>
        /// Lazily caches the headers operation's delegates.
        /// </summary>
        public void GetSmartConnectHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query, object userState) {
            if ((this.onBeginGetSmartConnectHeadersDelegate == null)) {
                this.onBeginGetSmartConnectHeadersDelegate = new BeginOperationDelegate(this.OnBeginGetSmartConnectHeaders);
            }
            if ((this.onEndGetSmartConnectHeadersDelegate == null)) {
                this.onEndGetSmartConnectHeadersDelegate = new EndOperationDelegate(this.OnEndGetSmartConnectHeaders);
            }
            if ((this.onGetSmartConnectHeadersCompletedDelegate == null)) {
                this.onGetSmartConnectHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSmartConnectHeadersCompleted);
            }
            // Argument order session, query matches OnBeginGetSmartConnectHeaders.
            base.InvokeAsync(this.onBeginGetSmartConnectHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetSmartConnectHeadersDelegate, this.onGetSmartConnectHeadersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a save request for a smart connect to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginSaveSmartConnect(SaveSmartConnectRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveSmartConnect(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the configuration and save flags, the same SaveFlags type used when saving
        /// document types.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveSmartConnect(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectConfiguration config, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            SaveSmartConnectRequest inValue = new SaveSmartConnectRequest();
            inValue.session = session;
            inValue.config = config;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginSaveSmartConnect(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the save on the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SaveSmartConnectResponse ISettingsService.EndSaveSmartConnect(System.IAsyncResult result) {
            return base.Channel.EndSaveSmartConnect(result);
        }
        
        /// <summary>
        /// Result is discarded; the call exists to finish the operation and raise any fault.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private void EndSaveSmartConnect(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndSaveSmartConnect(result);
        }
        
        /// <summary>
        /// Index 0 is the session, 1 the configuration and 2 the save flags.
        /// </summary>
        private System.IAsyncResult OnBeginSaveSmartConnect(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            SmartConnectConfiguration config = ((SmartConnectConfiguration)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveSmartConnect(session, config, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null, since a save produces no result for the event.
        /// </summary>
        private object[] OnEndSaveSmartConnect(System.IAsyncResult result) {
            this.EndSaveSmartConnect(result);
            return null;
        }
        
        /// <summary>
        /// Reports completion through AsyncCompletedEventArgs without a result payload.
        /// </summary>
        private void OnSaveSmartConnectCompleted(object state) {
            if ((this.SaveSmartConnectCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveSmartConnectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState to the four-argument SaveSmartConnectAsync overload.
        /// </summary>
        public void SaveSmartConnectAsync(ClientServiceSession session, SmartConnectConfiguration config, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveSmartConnectAsync(session, config, flags, null);
        }
    }
}
