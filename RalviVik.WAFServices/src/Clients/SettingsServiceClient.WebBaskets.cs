/*
 * Event-based asynchronous client calls for a settings service: removing, reading and replacing
 * relationships, and listing, saving and deleting web basket locations and web baskets. Each
 * public XxxAsync method caches three delegates on first use and hands its arguments as an object
 * array to ClientBase.InvokeAsync. InvokeAsync calls OnBeginXxx, which unpacks the array by
 * position and calls the private BeginXxx. That method builds the request message and passes it to
 * the channel through the explicit ISettingsService member. When the call ends, OnEndXxx unwraps
 * the response into an object array, and OnXxxCompleted raises the matching event with results,
 * error, cancellation flag and userState.
 */
using RalviVik.WAFServices.DataContracts.SettingsService;
using System.Collections.ObjectModel;
using RalviVik.WAFServices.DataContracts.WebBaskets;
namespace RalviVik.WAFServices.Clients {
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {
        /// <summary>
        /// Passes a null userState, so completion handlers cannot tell apart two of these calls
        /// that are in flight at once.
        /// </summary>
        public void RemoveRelationshipsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery query) {
            this.RemoveRelationshipsAsync(session, query, null);
        }

        /// <summary>
        /// The three delegate fields are created on first use and then reused by every later call
        /// on this client instance. Each call is still tracked separately by InvokeAsync through
        /// its own userState.
        /// </summary>
        public void RemoveRelationshipsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery query, object userState) {
            // If two threads reach this check together, each may create a delegate. Both target
            // the same instance method, so whichever one is stored behaves the same.
            if ((this.onBeginRemoveRelationshipsDelegate == null)) {
                this.onBeginRemoveRelationshipsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginRemoveRelationships);
            }

            // The end delegate is what InvokeAsync calls once the channel signals completion, to
            // collect the outcome of the operation.
            if ((this.onEndRemoveRelationshipsDelegate == null)) {
                this.onEndRemoveRelationshipsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndRemoveRelationships);
            }

            // InvokeAsync posts this callback back through the synchronization context it captured
            // when the call started. Handlers therefore run on that context, for example the UI
            // thread, rather than on the I/O completion thread.
            if ((this.onRemoveRelationshipsCompletedDelegate == null)) {
                this.onRemoveRelationshipsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveRelationshipsCompleted);
            }

            // The array holds session at index 0 and query at index 1. The begin handler for this
            // operation must read them at those same positions.
            base.InvokeAsync(this.onBeginRemoveRelationshipsDelegate, new object[] {
                        session,
                        query}, this.onEndRemoveRelationshipsDelegate, this.onRemoveRelationshipsCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface member that forwards an already built request to the WCF channel
        /// unchanged. The Advanced browsable state hides it from the default IntelliSense list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetRelationships(GetRelationshipsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRelationships(request, callback, asyncState);
        }

        /// <summary>
        /// Spreads the two loose parameters onto a GetRelationshipsRequest message. This lets the
        /// event-based path work with plain arguments while the contract itself takes a single
        /// message object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetRelationships(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery query, System.AsyncCallback callback, object asyncState) {
            GetRelationshipsRequest inValue = new GetRelationshipsRequest();
            inValue.session = session;
            inValue.query = query;
            // The cast to ISettingsService is needed because the one-argument Begin overload is an
            // explicit implementation. It cannot be called on the class directly, and a plain
            // this.BeginGetRelationships would bind to this private four-argument overload
            // instead.
            return ((ISettingsService)(this)).BeginGetRelationships(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRelationshipsResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetRelationships(System.IAsyncResult result) {
            // The End call on the channel completes the operation. If the service returned a fault
            // or the transport failed, this is where the exception is thrown.
            return base.Channel.EndGetRelationships(result);
        }

        /// <summary>
        /// Unwraps the response message and returns just its GetRelationshipsResult collection. The
        /// collection is not copied, filtered or checked for null.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.Relationship> EndGetRelationships(System.IAsyncResult result) {
            // Any exception thrown here goes up through OnEndGetRelationships into InvokeAsync,
            // which records it as the Error of the completion arguments instead of letting it
            // escape.
            GetRelationshipsResponse retVal = ((ISettingsService)(this)).EndGetRelationships(result);
            return retVal.GetRelationshipsResult;
        }

        /// <summary>
        /// Called by InvokeAsync with the exact array built in GetRelationshipsAsync. A different
        /// order or element type there makes these casts throw InvalidCastException when the call
        /// starts.
        /// </summary>
        private System.IAsyncResult OnBeginGetRelationships(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery query = ((RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery)(inValues[1]));
            return this.BeginGetRelationships(session, query, callback, asyncState);
        }

        /// <summary>
        /// Wraps the single result in a one-element array. InvokeAsync stores that array as
        /// e.Results, so the relationship collection sits at index 0.
        /// </summary>
        private object[] OnEndGetRelationships(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.Relationship> retVal = this.EndGetRelationships(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs on the captured synchronization context after the call ends, whether it succeeded,
        /// failed or was cancelled.
        /// </summary>
        private void OnGetRelationshipsCompleted(object state) {
            // With no subscribers, the result and any error are dropped without notice, because
            // nothing else reads them.
            if ((this.GetRelationshipsCompleted != null)) {
                // InvokeAsync always passes its own InvokeAsyncCompletedEventArgs as the state
                // object, so this cast matches what the base class sends.
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results is null when the call failed, because the end delegate threw before it
                // could return an array. Handlers should check Error before reading the result.
                this.GetRelationshipsCompleted(this, new GetRelationshipsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetRelationshipsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery query) {
            this.GetRelationshipsAsync(session, query, null);
        }

        /// <summary>
        /// Each call goes through the cached delegates set up below. Example:
        /// GetRelationshipsAsync(s, q, "page1") builds [s, q], OnBeginGetRelationships sends a
        /// request holding s and q, and GetRelationshipsCompleted later fires with UserState
        /// "page1" and the collection in Results[0].
        /// </summary>
        public void GetRelationshipsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery query, object userState) {
            if ((this.onBeginGetRelationshipsDelegate == null)) {
                this.onBeginGetRelationshipsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetRelationships);
            }

            if ((this.onEndGetRelationshipsDelegate == null)) {
                this.onEndGetRelationshipsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetRelationships);
            }

            if ((this.onGetRelationshipsCompletedDelegate == null)) {
                this.onGetRelationshipsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRelationshipsCompleted);
            }

            // The session is sent with every request. This client keeps no session of its own
            // between calls.
            base.InvokeAsync(this.onBeginGetRelationshipsDelegate, new object[] {
                        session,
                        query}, this.onEndGetRelationshipsDelegate, this.onGetRelationshipsCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the finished ReplaceRelationshipsRequest straight to the channel. The response
        /// comes back only through the matching End member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginReplaceRelationships(ReplaceRelationshipsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReplaceRelationships(request, callback, asyncState);
        }

        /// <summary>
        /// Packs the session, the query that picks the relationships to replace, and the new
        /// relationship collection into one request message. The collection is passed by reference,
        /// so changing it before the request is serialized may change what is sent.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginReplaceRelationships(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery replaceQuery, System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.Relationship> relations, System.AsyncCallback callback, object asyncState) {
            ReplaceRelationshipsRequest inValue = new ReplaceRelationshipsRequest();
            inValue.session = session;
            inValue.replaceQuery = replaceQuery;
            inValue.relations = relations;
            // The interface cast reaches the explicit Begin overload; see the matching
            // relationship retrieval path above.
            return ((ISettingsService)(this)).BeginReplaceRelationships(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReplaceRelationshipsResponse RalviVik.WAFServices.Clients.ISettingsService.EndReplaceRelationships(System.IAsyncResult result) {
            // The response carries no result that this client uses. The call matters only because
            // it completes the operation and raises any fault.
            return base.Channel.EndReplaceRelationships(result);
        }

        /// <summary>
        /// Returns nothing. Its only job is to end the channel call so that a failure surfaces as
        /// an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndReplaceRelationships(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndReplaceRelationships(result);
        }

        /// <summary>
        /// Reads three positions: session at 0, replaceQuery at 1 and relations at 2, matching the
        /// array built in ReplaceRelationshipsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginReplaceRelationships(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery replaceQuery = ((RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery)(inValues[1]));
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.Relationship> relations = ((System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.Relationship>)(inValues[2]));
            return this.BeginReplaceRelationships(session, replaceQuery, relations, callback, asyncState);
        }

        /// <summary>
        /// The End call must still happen here. Without it the operation is never completed and a
        /// service fault would be lost.
        /// </summary>
        private object[] OnEndReplaceRelationships(System.IAsyncResult result) {
            this.EndReplaceRelationships(result);
            // A null array leaves e.Results null even when the call succeeds, which is why the
            // completion uses arguments that carry no results.
            return null;
        }

        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs because the operation has no return value.
        /// Subscribers learn only the error, the cancellation flag and their userState.
        /// </summary>
        private void OnReplaceRelationshipsCompleted(object state) {
            if ((this.ReplaceRelationshipsCompleted != null)) {
                System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.ReplaceRelationshipsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ReplaceRelationshipsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery replaceQuery, System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.Relationship> relations) {
            this.ReplaceRelationshipsAsync(session, replaceQuery, relations, null);
        }

        /// <summary>
        /// Sends all three arguments through InvokeAsync in the fixed order session, replaceQuery,
        /// relations. The relations collection stays referenced by the args array until the begin
        /// handler runs.
        /// </summary>
        public void ReplaceRelationshipsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery replaceQuery, System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.Relationship> relations, object userState) {
            if ((this.onBeginReplaceRelationshipsDelegate == null)) {
                this.onBeginReplaceRelationshipsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginReplaceRelationships);
            }

            if ((this.onEndReplaceRelationshipsDelegate == null)) {
                this.onEndReplaceRelationshipsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndReplaceRelationships);
            }

            if ((this.onReplaceRelationshipsCompletedDelegate == null)) {
                this.onReplaceRelationshipsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReplaceRelationshipsCompleted);
            }

            // The element order must stay in step with the indexes read by
            // OnBeginReplaceRelationships.
            base.InvokeAsync(this.onBeginReplaceRelationshipsDelegate, new object[] {
                        session,
                        replaceQuery,
                        relations}, this.onEndReplaceRelationshipsDelegate, this.onReplaceRelationshipsCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards a prepared location request to the channel as a thin pass-through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetWebBasketLocations(RalviVik.WAFServices.Clients.GetWebBasketLocationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWebBasketLocations(request, callback, asyncState);
        }

        /// <summary>
        /// Builds a GetWebBasketLocationsRequest from the session and the location query, so
        /// callers never create the message type themselves.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetWebBasketLocations(ClientServiceSession session, WebBasketLocationQuery query, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.GetWebBasketLocationsRequest inValue = new RalviVik.WAFServices.Clients.GetWebBasketLocationsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetWebBasketLocations(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the whole response message. The private End overload below takes the location
        /// collection out of it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetWebBasketLocationsResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetWebBasketLocations(System.IAsyncResult result) {
            return base.Channel.EndGetWebBasketLocations(result);
        }

        /// <summary>
        /// Returns the GetWebBasketLocationsResult collection as received, with no null check. An
        /// empty result therefore reaches the caller however the service sent it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<WebBasketLocation> EndGetWebBasketLocations(System.IAsyncResult result) {
            GetWebBasketLocationsResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetWebBasketLocations(result);
            return retVal.GetWebBasketLocationsResult;
        }

        /// <summary>
        /// Index 1 must be a WebBasketLocationQuery; a WebBasketQuery placed there by mistake would
        /// fail this cast.
        /// </summary>
        private System.IAsyncResult OnBeginGetWebBasketLocations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketLocationQuery query = ((RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketLocationQuery)(inValues[1]));
            return this.BeginGetWebBasketLocations(session, query, callback, asyncState);
        }

        /// <summary>
        /// Only the begin and end steps run on the channel's completion path. This array is carried
        /// to the completed callback as e.Results.
        /// </summary>
        private object[] OnEndGetWebBasketLocations(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<WebBasketLocation> retVal = this.EndGetWebBasketLocations(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// When no handler is attached to GetWebBasketLocationsCompleted, the fetched locations are
        /// discarded.
        /// </summary>
        private void OnGetWebBasketLocationsCompleted(object state) {
            if ((this.GetWebBasketLocationsCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // Passes e.Results through unchanged, so the location collection is at index 0 on
                // success and Results is null on failure.
                this.GetWebBasketLocationsCompleted(this, new RalviVik.WAFServices.Clients.GetWebBasketLocationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetWebBasketLocationsAsync(ClientServiceSession session, WebBasketLocationQuery query) {
            this.GetWebBasketLocationsAsync(session, query, null);
        }

        /// <summary>
        /// Same setup as the other operations: three cached delegates, then one InvokeAsync call
        /// carrying session and query in that order.
        /// </summary>
        public void GetWebBasketLocationsAsync(ClientServiceSession session, WebBasketLocationQuery query, object userState) {
            if ((this.onBeginGetWebBasketLocationsDelegate == null)) {
                this.onBeginGetWebBasketLocationsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetWebBasketLocations);
            }

            if ((this.onEndGetWebBasketLocationsDelegate == null)) {
                this.onEndGetWebBasketLocationsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetWebBasketLocations);
            }

            if ((this.onGetWebBasketLocationsCompletedDelegate == null)) {
                this.onGetWebBasketLocationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWebBasketLocationsCompleted);
            }

            base.InvokeAsync(this.onBeginGetWebBasketLocationsDelegate, new object[] {
                        session,
                        query}, this.onEndGetWebBasketLocationsDelegate, this.onGetWebBasketLocationsCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards a save request for a basket location to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginSaveBasketLocation(RalviVik.WAFServices.Clients.SaveBasketLocationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveBasketLocation(request, callback, asyncState);
        }

        /// <summary>
        /// The location object travels in the settings field, and flags go into the request
        /// unchanged. This client adds no default for them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveBasketLocation(ClientServiceSession session, WebBasketLocation settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.SaveBasketLocationRequest inValue = new RalviVik.WAFServices.Clients.SaveBasketLocationRequest();
            inValue.session = session;
            inValue.settings = settings;
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginSaveBasketLocation(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes the channel call. The response is not examined any further.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.SaveBasketLocationResponse RalviVik.WAFServices.Clients.ISettingsService.EndSaveBasketLocation(System.IAsyncResult result) {
            return base.Channel.EndSaveBasketLocation(result);
        }

        /// <summary>
        /// Ends the save and drops the response. A successful save and a failed one differ only in
        /// whether this throws.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveBasketLocation(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndSaveBasketLocation(result);
        }

        /// <summary>
        /// Pulls session, location and flags from positions 0, 1 and 2 of the array built in
        /// SaveBasketLocationAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSaveBasketLocation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketLocation settings = ((RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketLocation)(inValues[1]));
            // The flags value was boxed when it went into the object array. This unboxing cast
            // needs a boxed SaveFlags, or a boxed value of its underlying integer type, at index
            // 2.
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveBasketLocation(session, settings, flags, callback, asyncState);
        }

        /// <summary>
        /// Returns null because the save yields no value. The completion reports only error,
        /// cancellation and userState.
        /// </summary>
        private object[] OnEndSaveBasketLocation(System.IAsyncResult result) {
            this.EndSaveBasketLocation(result);
            return null;
        }

        /// <summary>
        /// Handlers see a failed save only through e.Error, since no other result is passed on.
        /// </summary>
        private void OnSaveBasketLocationCompleted(object state) {
            if ((this.SaveBasketLocationCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveBasketLocationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SaveBasketLocationAsync(ClientServiceSession session, WebBasketLocation settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveBasketLocationAsync(session, settings, flags, null);
        }

        /// <summary>
        /// Starts the save without blocking the caller. The outcome arrives only through
        /// SaveBasketLocationCompleted.
        /// </summary>
        public void SaveBasketLocationAsync(ClientServiceSession session, WebBasketLocation settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            if ((this.onBeginSaveBasketLocationDelegate == null)) {
                this.onBeginSaveBasketLocationDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginSaveBasketLocation);
            }

            if ((this.onEndSaveBasketLocationDelegate == null)) {
                this.onEndSaveBasketLocationDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndSaveBasketLocation);
            }

            if ((this.onSaveBasketLocationCompletedDelegate == null)) {
                this.onSaveBasketLocationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveBasketLocationCompleted);
            }

            // Order here is session, settings, flags. It must match the indexes in
            // OnBeginSaveBasketLocation.
            base.InvokeAsync(this.onBeginSaveBasketLocationDelegate, new object[] {
                        session,
                        settings,
                        flags}, this.onEndSaveBasketLocationDelegate, this.onSaveBasketLocationCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards a delete request for basket locations straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginDeleteBasketLocations(RalviVik.WAFServices.Clients.DeleteBasketLocationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteBasketLocations(request, callback, asyncState);
        }

        /// <summary>
        /// Deletion is chosen by a WebBasketLocationQuery rather than by single items, so one call
        /// can cover several locations, shaped further by DeleteFlags.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteBasketLocations(ClientServiceSession session, WebBasketLocationQuery query, DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.DeleteBasketLocationsRequest inValue = new RalviVik.WAFServices.Clients.DeleteBasketLocationsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginDeleteBasketLocations(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes the delete call on the channel and returns its response message to the private
        /// End overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.DeleteBasketLocationsResponse RalviVik.WAFServices.Clients.ISettingsService.EndDeleteBasketLocations(System.IAsyncResult result) {
            return base.Channel.EndDeleteBasketLocations(result);
        }

        /// <summary>
        /// Discards the response. Completing the call is needed so that a failed delete raises its
        /// exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeleteBasketLocations(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndDeleteBasketLocations(result);
        }

        /// <summary>
        /// Takes session at 0, the location query at 1 and the flags at 2 from the array built in
        /// DeleteBasketLocationsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteBasketLocations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketLocationQuery query = ((RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketLocationQuery)(inValues[1]));
            // Unboxes the flags that were stored as object in the argument array. A value of
            // another enum type at index 2 fails here.
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteBasketLocations(session, query, flags, callback, asyncState);
        }

        /// <summary>
        /// Null results match the AsyncCompletedEventArgs used for this operation's completion.
        /// </summary>
        private object[] OnEndDeleteBasketLocations(System.IAsyncResult result) {
            this.EndDeleteBasketLocations(result);
            return null;
        }

        /// <summary>
        /// Raised after the delete ends. e.Error tells success from failure, because no count or
        /// other value comes back.
        /// </summary>
        private void OnDeleteBasketLocationsCompleted(object state) {
            if ((this.DeleteBasketLocationsCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteBasketLocationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void DeleteBasketLocationsAsync(ClientServiceSession session, WebBasketLocationQuery query, DeleteFlags flags) {
            this.DeleteBasketLocationsAsync(session, query, flags, null);
        }

        /// <summary>
        /// Passes session, query and flags through InvokeAsync, and the userState comes back
        /// unchanged in the completed event.
        /// </summary>
        public void DeleteBasketLocationsAsync(ClientServiceSession session, WebBasketLocationQuery query, DeleteFlags flags, object userState) {
            if ((this.onBeginDeleteBasketLocationsDelegate == null)) {
                this.onBeginDeleteBasketLocationsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginDeleteBasketLocations);
            }

            if ((this.onEndDeleteBasketLocationsDelegate == null)) {
                this.onEndDeleteBasketLocationsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndDeleteBasketLocations);
            }

            if ((this.onDeleteBasketLocationsCompletedDelegate == null)) {
                this.onDeleteBasketLocationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteBasketLocationsCompleted);
            }

            // Array positions here must match those read in OnBeginDeleteBasketLocations.
            base.InvokeAsync(this.onBeginDeleteBasketLocationsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteBasketLocationsDelegate, this.onDeleteBasketLocationsCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards a web basket request to the channel without changing it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetWebBaskets(RalviVik.WAFServices.Clients.GetWebBasketsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWebBaskets(request, callback, asyncState);
        }

        /// <summary>
        /// Wraps the session and a WebBasketQuery into GetWebBasketsRequest before the call goes
        /// out.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetWebBaskets(ClientServiceSession session, WebBasketQuery query, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.GetWebBasketsRequest inValue = new RalviVik.WAFServices.Clients.GetWebBasketsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetWebBaskets(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the raw response, which holds the basket collection that the private End
        /// overload extracts.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetWebBasketsResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetWebBaskets(System.IAsyncResult result) {
            return base.Channel.EndGetWebBaskets(result);
        }

        /// <summary>
        /// Returns GetWebBasketsResult directly from the response, with no copy or null check.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<WebBasket> EndGetWebBaskets(System.IAsyncResult result) {
            GetWebBasketsResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetWebBaskets(result);
            return retVal.GetWebBasketsResult;
        }

        /// <summary>
        /// Reads index 1 as a WebBasketQuery, the query type that GetWebBasketsAsync puts there.
        /// </summary>
        private System.IAsyncResult OnBeginGetWebBaskets(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketQuery query = ((RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketQuery)(inValues[1]));
            return this.BeginGetWebBaskets(session, query, callback, asyncState);
        }

        /// <summary>
        /// The basket collection goes into slot 0 of the results array handed to the completion.
        /// </summary>
        private object[] OnEndGetWebBaskets(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<WebBasket> retVal = this.EndGetWebBaskets(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// The results reach a caller only if GetWebBasketsCompleted has a subscriber.
        /// </summary>
        private void OnGetWebBasketsCompleted(object state) {
            if ((this.GetWebBasketsCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // Builds GetWebBasketsCompletedEventArgs from e.Results, so the baskets sit at
                // Results[0] after success.
                this.GetWebBasketsCompleted(this, new RalviVik.WAFServices.Clients.GetWebBasketsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetWebBasketsAsync(ClientServiceSession session, WebBasketQuery query) {
            this.GetWebBasketsAsync(session, query, null);
        }

        /// <summary>
        /// Example: GetWebBasketsAsync(s, q, 7) builds [s, q]. The basket list later arrives in
        /// GetWebBasketsCompleted, with UserState 7 identifying this request.
        /// </summary>
        public void GetWebBasketsAsync(ClientServiceSession session, WebBasketQuery query, object userState) {
            if ((this.onBeginGetWebBasketsDelegate == null)) {
                this.onBeginGetWebBasketsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.BeginOperationDelegate(this.OnBeginGetWebBaskets);
            }

            if ((this.onEndGetWebBasketsDelegate == null)) {
                this.onEndGetWebBasketsDelegate = new System.ServiceModel.ClientBase<ISettingsService>.EndOperationDelegate(this.OnEndGetWebBaskets);
            }

            if ((this.onGetWebBasketsCompletedDelegate == null)) {
                this.onGetWebBasketsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWebBasketsCompleted);
            }

            // session is element 0 and query is element 1, the order OnBeginGetWebBaskets expects.
            base.InvokeAsync(this.onBeginGetWebBasketsDelegate, new object[] {
                        session,
                        query}, this.onEndGetWebBasketsDelegate, this.onGetWebBasketsCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards a web basket save request directly to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginSaveWebBasket(RalviVik.WAFServices.Clients.SaveWebBasketRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveWebBasket(request, callback, asyncState);
        }

        /// <summary>
        /// Packs the basket, carried in the settings field, and its save flags into a
        /// SaveWebBasketRequest together with the session.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveWebBasket(ClientServiceSession session, WebBasket settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.SaveWebBasketRequest inValue = new RalviVik.WAFServices.Clients.SaveWebBasketRequest();
            inValue.session = session;
            inValue.settings = settings;
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginSaveWebBasket(inValue, callback, asyncState);
        }

        /// <summary>
        /// Finishes the channel call and hands back the response message unread.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.SaveWebBasketResponse RalviVik.WAFServices.Clients.ISettingsService.EndSaveWebBasket(System.IAsyncResult result) {
            return base.Channel.EndSaveWebBasket(result);
        }

        /// <summary>
        /// Ends the save and ignores the response. Only an exception thrown from here signals
        /// failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveWebBasket(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndSaveWebBasket(result);
        }

        /// <summary>
        /// Unpacks session, basket and flags from positions 0, 1 and 2 of the argument array.
        /// </summary>
        private System.IAsyncResult OnBeginSaveWebBasket(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.WebBaskets.WebBasket settings = ((RalviVik.WAFServices.DataContracts.WebBaskets.WebBasket)(inValues[1]));
            // Index 2 must be a boxed SaveFlags for this unboxing cast to succeed.
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveWebBasket(session, settings, flags, callback, asyncState);
        }

        /// <summary>
        /// Completes the save and returns null, because the operation produces no value for
        /// e.Results.
        /// </summary>
        private object[] OnEndSaveWebBasket(System.IAsyncResult result) {
            this.EndSaveWebBasket(result);
            return null;
        }
    }
}
