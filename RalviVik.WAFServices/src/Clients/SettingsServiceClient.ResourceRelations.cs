/*
 * Exposes the resource-relation and Outlook-configuration operations of the settings service in
 * two asynchronous forms: the Begin/End pair required by the service contract, and an event-based
 * XxxAsync method that reports completion through an event. Each public XxxAsync call hands
 * ClientBase.InvokeAsync a begin delegate, its arguments packed into an object array, an end
 * delegate and a completion callback. InvokeAsync runs the begin delegate, which unpacks the array
 * by position and wraps the arguments in a request message sent through the channel. When the
 * reply arrives, the end delegate unwraps the response into an object array, and the completion
 * callback turns that into the typed Completed event. The delegates are created on first use and
 * cached in instance fields that later calls reuse.
 */
using System.ServiceModel.Channels;
using RalviVik.WAFServices.DataContracts.ConnectToOutlook;

namespace RalviVik.WAFServices.Clients
{
    using System.ServiceModel;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    using RalviVik.WAFServices.DataContracts.Relations;

    public partial class SettingsServiceClient : ClientBase<ISettingsService>, ISettingsService
    {
        /// <summary>
        /// Explicit implementation of the contract's Begin method. It passes the prepared request
        /// straight to the channel proxy created by ClientBase, so the message goes out exactly as
        /// the caller built it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IAsyncResult ISettingsService.BeginIsOnlineInstallation(IsOnlineInstallationRequest request, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginIsOnlineInstallation(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the request message from loose arguments. It calls through the interface cast
        /// rather than base.Channel, so the explicit implementation above is the one path to the
        /// channel for both entry points.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private IAsyncResult BeginIsOnlineInstallation(ClientServiceSession session, AsyncCallback callback, object asyncState)
        {
            var request = new IsOnlineInstallationRequest();
            request.session = session;

            return ((ISettingsService)(this)).BeginIsOnlineInstallation(request, callback, asyncState);
        }

        /// <summary>
        /// The channel's End method completes the call for the given IAsyncResult and rethrows any
        /// fault or communication exception raised while the call ran.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IsOnlineInstallationResponse ISettingsService.EndIsOnlineInstallation(IAsyncResult result)
        {
            return base.Channel.EndIsOnlineInstallation(result);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndIsOnlineInstallation(IAsyncResult result)
        {
            var request = ((ISettingsService)this).EndIsOnlineInstallation(result);
            return request.IsOnlineInstallationResult;
        }

        private IAsyncResult OnBeginIsOnlineInstallation(object[] inValues, AsyncCallback callback, object asyncState)
        {
            // inValues is the array built in IsOnlineInstallationAsync, so index 0 must hold the
            // session. A value of another type fails the cast with InvalidCastException, while a
            // null casts through unchanged.
            var session = ((ClientServiceSession)(inValues[0]));
            return this.BeginIsOnlineInstallation(session, callback, asyncState);
        }

        private object[] OnEndIsOnlineInstallation(IAsyncResult result)
        {
            // The boolean is boxed into a one-element array because InvokeAsync expects results as
            // object[]; this array later reaches the completion handler as e.Results.
            var retVal = this.EndIsOnlineInstallation(result);
            return new object[] {
                        retVal};
        }

        private void OnIsOnlineInstallationCompleted(object state)
        {
            // Runs as the SendOrPostCallback that InvokeAsync posts once the call has finished.
            // state is the InvokeAsyncCompletedEventArgs holding results, error, cancel flag and
            // user state. With no subscriber attached, the outcome, including any error, is
            // dropped without notice.
            if ((this.IsOnlineInstallationCompleted != null))
            {
                var e = ((InvokeAsyncCompletedEventArgs)(state));
                this.IsOnlineInstallationCompleted(this, new IsOnlineInstallationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void IsOnlineInstallationAsync(ClientServiceSession session)
        {
            // Convenience overload with no user state, so completion handlers see a null
            // UserState.
            this.IsOnlineInstallationAsync(session, null);
        }

        public void IsOnlineInstallationAsync(ClientServiceSession session, object userState)
        {
            // The three delegates are built once and kept in fields that repeated calls reuse.
            // userState travels unchanged to the Completed event, which lets a caller tell apart
            // several calls in flight on the same client.
            if ((this.onBeginIsOnlineInstallationDelegate == null))
            {
                this.onBeginIsOnlineInstallationDelegate = new BeginOperationDelegate(this.OnBeginIsOnlineInstallation);
            }
            if ((this.onEndIsOnlineInstallationDelegate == null))
            {
                this.onEndIsOnlineInstallationDelegate = new EndOperationDelegate(this.OnEndIsOnlineInstallation);
            }
            if ((this.onIsOnlineInstallationCompletedDelegate == null))
            {
                this.onIsOnlineInstallationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsOnlineInstallationCompleted);
            }
            // The order of the items in this array must match the indexes read in
            // OnBeginIsOnlineInstallation. Here that is a single session at position 0.
            base.InvokeAsync(this.onBeginIsOnlineInstallationDelegate, new object[] {
                        session}, this.onEndIsOnlineInstallationDelegate, this.onIsOnlineInstallationCompletedDelegate, userState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IAsyncResult ISettingsService.BeginExistResourceRelation(ExistResourceRelationRequest request, System.AsyncCallback callback, object asyncState)
        {
            // Forwards the existence check to the channel unchanged.
            return base.Channel.BeginExistResourceRelation(request, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private IAsyncResult BeginExistResourceRelation(ClientServiceSession session, ResourceRelation relation, System.AsyncCallback callback, object asyncState)
        {
            // The session and the relation to look up travel together in one request message.
            // Neither is checked here, so a null value is sent as is.
            var request = new ExistResourceRelationRequest();
            request.session = session;
            request.relation = relation;

            return ((ISettingsService)(this)).BeginExistResourceRelation(request, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ExistResourceRelationResponse ISettingsService.EndExistResourceRelation(IAsyncResult result)
        {
            return base.Channel.EndExistResourceRelation(result);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndExistResourceRelation(IAsyncResult result)
        {
            // The local holds the response message, not a request. Only its boolean field is
            // returned, so any other content of the response is not passed on.
            var request = ((ISettingsService)this).EndExistResourceRelation(result);
            return request.ExistResourceRelationResult;
        }

        private IAsyncResult OnBeginExistResourceRelation(object[] inValues, AsyncCallback callback, object asyncState)
        {
            // Index 0 is the session and index 1 the relation, matching the array order in
            // ExistResourceRelationAsync. Swapping them there would fail these casts.
            var session = ((ClientServiceSession)(inValues[0]));
            var relation = ((ResourceRelation)(inValues[1]));
            return this.BeginExistResourceRelation(session, relation, callback, asyncState);
        }

        private object[] OnEndExistResourceRelation(IAsyncResult result)
        {
            // Wraps the boolean in a one-element array, the form InvokeAsync carries into
            // e.Results.
            var retVal = this.EndExistResourceRelation(result);
            return new object[] {
                        retVal};
        }

        private void OnExistResourceRelationCompleted(object state)
        {
            if ((this.ExistResourceRelationCompleted != null))
            {
                var e = ((InvokeAsyncCompletedEventArgs)(state));
                // e.Results is the array produced by OnEndExistResourceRelation. It is handed
                // whole to the typed completion arguments together with error, cancel flag and
                // user state.
                this.ExistResourceRelationCompleted(this, new ExistResourceRelationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ExistResourceRelationAsync(ClientServiceSession session, ResourceRelation relation)
        {
            // Forwards with a null user state.
            this.ExistResourceRelationAsync(session, relation, null);
        }

        public void ExistResourceRelationAsync(ClientServiceSession session, ResourceRelation relation, object userState)
        {
            if ((this.onBeginExistResourceRelationDelegate == null))
            {
                this.onBeginExistResourceRelationDelegate = new BeginOperationDelegate(this.OnBeginExistResourceRelation);
            }
            if ((this.onEndExistResourceRelationDelegate == null))
            {
                this.onEndExistResourceRelationDelegate = new EndOperationDelegate(this.OnEndExistResourceRelation);
            }
            if ((this.onExistResourceRelationCompletedDelegate == null))
            {
                this.onExistResourceRelationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExistResourceRelationCompleted);
            }
            // Two arguments, session then relation, in the order OnBeginExistResourceRelation
            // reads them.
            base.InvokeAsync(this.onBeginExistResourceRelationDelegate, new object[] {
                        session,
                        relation}, this.onEndExistResourceRelationDelegate, this.onExistResourceRelationCompletedDelegate, userState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IAsyncResult ISettingsService.BeginAddResourceRelations(AddResourceRelationsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginAddResourceRelations(request, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private IAsyncResult BeginAddResourceRelations(ClientServiceSession session, ObservableCollection<ResourceRelation> relations, System.AsyncCallback callback, object asyncState)
        {
            // The whole collection goes out in one request, so adding several relations costs a
            // single round trip rather than one call per relation.
            var request = new AddResourceRelationsRequest();
            request.session = session;
            request.relations = relations;

            return ((ISettingsService)(this)).BeginAddResourceRelations(request, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        AddResourceRelationsResponse ISettingsService.EndAddResourceRelations(IAsyncResult result)
        {
            return base.Channel.EndAddResourceRelations(result);
        }

        /// <summary>
        /// The response carries no payload. The End call is made only to finish the call and let
        /// any exception surface.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndAddResourceRelations(IAsyncResult result)
        {
            ((ISettingsService)this).EndAddResourceRelations(result);
        }

        private IAsyncResult OnBeginAddResourceRelations(object[] inValues, AsyncCallback callback, object asyncState)
        {
            // Index 0 is the session and index 1 the relation collection, as packed by
            // AddResourceRelationsAsync.
            var session = ((ClientServiceSession)(inValues[0]));
            var relations = ((ObservableCollection<ResourceRelation>)(inValues[1]));
            return this.BeginAddResourceRelations(session, relations, callback, asyncState);
        }

        private object[] OnEndAddResourceRelations(IAsyncResult result)
        {
            this.EndAddResourceRelations(result);
            // Returns null rather than an array because the operation has no result. The
            // completion callback therefore builds arguments without reading e.Results.
            return null;
        }

        private void OnAddResourceRelationsCompleted(object state)
        {
            if ((this.AddResourceRelationsCompleted != null))
            {
                var e = ((InvokeAsyncCompletedEventArgs)(state));
                // Plain AsyncCompletedEventArgs is enough because there is no result to pass on.
                // Handlers receive only error, cancellation and user state.
                this.AddResourceRelationsCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void AddResourceRelationsAsync(ClientServiceSession session, ObservableCollection<ResourceRelation> relations)
        {
            this.AddResourceRelationsAsync(session, relations, null);
        }

        public void AddResourceRelationsAsync(ClientServiceSession session, ObservableCollection<ResourceRelation> relations, object userState)
        {
            if ((this.onBeginAddResourceRelationsDelegate == null))
            {
                // Lazily creates and caches the begin, end and completion delegates for this
                // operation in the same way as the other XxxAsync methods.
                this.onBeginAddResourceRelationsDelegate = new BeginOperationDelegate(this.OnBeginAddResourceRelations);
            }
            if ((this.onEndAddResourceRelationsDelegate == null))
            {
                this.onEndAddResourceRelationsDelegate = new EndOperationDelegate(this.OnEndAddResourceRelations);
            }
            if ((this.onAddResourceRelationsCompletedDelegate == null))
            {
                this.onAddResourceRelationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddResourceRelationsCompleted);
            }
            // The session and the collection are passed in this order. OnBeginAddResourceRelations
            // depends on it.
            base.InvokeAsync(this.onBeginAddResourceRelationsDelegate, new object[] {
                        session,
                        relations}, this.onEndAddResourceRelationsDelegate, this.onAddResourceRelationsCompletedDelegate, userState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IAsyncResult ISettingsService.BeginRemoveResourceRelations(RemoveResourceRelationsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRemoveResourceRelations(request, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private IAsyncResult BeginRemoveResourceRelations(ClientServiceSession session, ResourceRelationQuery query, System.AsyncCallback callback, object asyncState)
        {
            // Removal is described by a query rather than by a list of relations, so the request
            // carries only the session and that query.
            var request = new RemoveResourceRelationsRequest();
            request.session = session;
            request.query = query;

            return ((ISettingsService)(this)).BeginRemoveResourceRelations(request, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveResourceRelationsResponse ISettingsService.EndRemoveResourceRelations(IAsyncResult result)
        {
            return base.Channel.EndRemoveResourceRelations(result);
        }

        /// <summary>
        /// Nothing is returned from the response. The End call only completes the call and rethrows
        /// any failure.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndRemoveResourceRelations(IAsyncResult result)
        {
            ((ISettingsService)this).EndRemoveResourceRelations(result);
        }

        private IAsyncResult OnBeginRemoveResourceRelations(object[] inValues, AsyncCallback callback, object asyncState)
        {
            // Index 0 is the session and index 1 the removal query, as packed by
            // RemoveResourceRelationsAsync.
            var session = ((ClientServiceSession)(inValues[0]));
            var query = ((ResourceRelationQuery)(inValues[1]));
            return this.BeginRemoveResourceRelations(session, query, callback, asyncState);
        }

        private object[] OnEndRemoveResourceRelations(IAsyncResult result)
        {
            this.EndRemoveResourceRelations(result);
            // No result exists for removal, so null is returned in place of a results array.
            return null;
        }

        private void OnRemoveResourceRelationsCompleted(object state)
        {
            if ((this.RemoveResourceRelationsCompleted != null))
            {
                var e = ((InvokeAsyncCompletedEventArgs)(state));
                // Like add and replace, removal reports completion with plain
                // AsyncCompletedEventArgs, since there is nothing to return.
                this.RemoveResourceRelationsCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void RemoveResourceRelationsAsync(ClientServiceSession session, ResourceRelationQuery query)
        {
            this.RemoveResourceRelationsAsync(session, query, null);
        }

        public void RemoveResourceRelationsAsync(ClientServiceSession session, ResourceRelationQuery query, object userState)
        {
            if ((this.onBeginRemoveResourceRelationsDelegate == null))
            {
                this.onBeginRemoveResourceRelationsDelegate = new BeginOperationDelegate(this.OnBeginRemoveResourceRelations);
            }
            if ((this.onEndRemoveResourceRelationsDelegate == null))
            {
                this.onEndRemoveResourceRelationsDelegate = new EndOperationDelegate(this.OnEndRemoveResourceRelations);
            }
            if ((this.onRemoveResourceRelationsCompletedDelegate == null))
            {
                this.onRemoveResourceRelationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveResourceRelationsCompleted);
            }
            // Session then query, matching the indexes read in OnBeginRemoveResourceRelations.
            base.InvokeAsync(this.onBeginRemoveResourceRelationsDelegate, new object[] {
                        session,
                        query}, this.onEndRemoveResourceRelationsDelegate, this.onRemoveResourceRelationsCompletedDelegate, userState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IAsyncResult ISettingsService.BeginGetResourceRelations(GetResourceRelationsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetResourceRelations(request, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private IAsyncResult BeginGetResourceRelations(ClientServiceSession session, ResourceRelationQuery query, AsyncCallback callback, object asyncState)
        {
            // Reading uses the same query type as removal. Only the request message differs, so
            // the service receives the query in a get request rather than a remove request.
            var request = new GetResourceRelationsRequest();
            request.session = session;
            request.query = query;

            return ((ISettingsService)(this)).BeginGetResourceRelations(request, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResourceRelationsResponse ISettingsService.EndGetResourceRelations(IAsyncResult result)
        {
            return base.Channel.EndGetResourceRelations(result);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private ObservableCollection<ResourceRelation> EndGetResourceRelations(IAsyncResult result)
        {
            // Returns the collection held in the response. If the response holds none, null passes
            // through to the Completed handler unchanged.
            GetResourceRelationsResponse request = ((ISettingsService)this).EndGetResourceRelations(result);
            return request.GetResourceRelationsResult;
        }

        private IAsyncResult OnBeginGetResourceRelations(object[] inValues, AsyncCallback callback, object asyncState)
        {
            // Index 0 is the session and index 1 the query, as packed by
            // GetResourceRelationsAsync.
            var session = ((ClientServiceSession)(inValues[0]));
            var query = ((ResourceRelationQuery)(inValues[1]));
            return this.BeginGetResourceRelations(session, query, callback, asyncState);
        }

        private object[] OnEndGetResourceRelations(IAsyncResult result)
        {
            // The collection becomes the single element of the results array. The typed completion
            // arguments receive it from there.
            var retVal = this.EndGetResourceRelations(result);
            return new object[] {
                        retVal};
        }

        private void OnGetResourceRelationsCompleted(object state)
        {
            if ((this.GetResourceRelationsCompleted != null))
            {
                var e = ((InvokeAsyncCompletedEventArgs)(state));
                // Builds the typed completion arguments from the whole results array along with
                // error, cancellation and user state.
                this.GetResourceRelationsCompleted(this, new GetResourceRelationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetResourceRelationsAsync(ClientServiceSession session, ResourceRelationQuery query)
        {
            this.GetResourceRelationsAsync(session, query, null);
        }

        public void GetResourceRelationsAsync(ClientServiceSession session, ResourceRelationQuery query, object userState)
        {
            if ((this.onBeginGetResourceRelationsDelegate == null))
            {
                this.onBeginGetResourceRelationsDelegate = new BeginOperationDelegate(this.OnBeginGetResourceRelations);
            }
            if ((this.onEndGetResourceRelationsDelegate == null))
            {
                this.onEndGetResourceRelationsDelegate = new EndOperationDelegate(this.OnEndGetResourceRelations);
            }
            if ((this.onGetResourceRelationsCompletedDelegate == null))
            {
                this.onGetResourceRelationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetResourceRelationsCompleted);
            }
            // Session then query, in the order OnBeginGetResourceRelations expects.
            base.InvokeAsync(this.onBeginGetResourceRelationsDelegate, new object[] {
                        session,
                        query}, this.onEndGetResourceRelationsDelegate, this.onGetResourceRelationsCompletedDelegate, userState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IAsyncResult ISettingsService.BeginReplaceResourceRelations(ReplaceResourceRelationsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginReplaceResourceRelations(request, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private IAsyncResult BeginReplaceResourceRelations(ClientServiceSession session, ResourceRelationQuery replaceQuery, ObservableCollection<ResourceRelation> relations, System.AsyncCallback callback, object asyncState)
        {
            // The request carries both the query selecting the relations to be replaced and the
            // new relations, so the replacement is sent as one message rather than as a removal
            // followed by an add.
            var request = new ReplaceResourceRelationsRequest();
            request.session = session;
            request.replaceQuery = replaceQuery;
            request.relations = relations;

            return ((ISettingsService)(this)).BeginReplaceResourceRelations(request, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReplaceResourceRelationsResponse ISettingsService.EndReplaceResourceRelations(IAsyncResult result)
        {
            return base.Channel.EndReplaceResourceRelations(result);
        }

        /// <summary>
        /// No payload comes back, so this only finishes the call and lets exceptions propagate.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndReplaceResourceRelations(IAsyncResult result)
        {
            ((ISettingsService)this).EndReplaceResourceRelations(result);
        }

        private IAsyncResult OnBeginReplaceResourceRelations(object[] inValues, AsyncCallback callback, object asyncState)
        {
            // Three positional values: index 0 session, index 1 replace query, index 2 new
            // relations. They must stay in the order ReplaceResourceRelationsAsync packs them.
            var session = ((ClientServiceSession)(inValues[0]));
            var query = ((ResourceRelationQuery)(inValues[1]));
            var relations = ((ObservableCollection<ResourceRelation>)(inValues[2]));
            return this.BeginReplaceResourceRelations(session, query, relations, callback, asyncState);
        }

        private object[] OnEndReplaceResourceRelations(IAsyncResult result)
        {
            this.EndReplaceResourceRelations(result);
            // There is no result for replacement, so null stands for the results array.
            return null;
        }

        private void OnReplaceResourceRelationsCompleted(object state)
        {
            if ((this.ReplaceResourceRelationsCompleted != null))
            {
                var e = ((InvokeAsyncCompletedEventArgs)(state));
                // Plain AsyncCompletedEventArgs, as with the other void operations.
                this.ReplaceResourceRelationsCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ReplaceResourceRelationsAsync(ClientServiceSession session, ResourceRelationQuery replaceQuery, ObservableCollection<ResourceRelation> relations)
        {
            // Forwards with a null user state.
            this.ReplaceResourceRelationsAsync(session, replaceQuery, relations, null);
        }

        public void ReplaceResourceRelationsAsync(ClientServiceSession session, ResourceRelationQuery replaceQuery, ObservableCollection<ResourceRelation> relations, object userState)
        {
            if ((this.onBeginReplaceResourceRelationsDelegate == null))
            {
                this.onBeginReplaceResourceRelationsDelegate = new BeginOperationDelegate(this.OnBeginReplaceResourceRelations);
            }
            if ((this.onEndReplaceResourceRelationsDelegate == null))
            {
                this.onEndReplaceResourceRelationsDelegate = new EndOperationDelegate(this.OnEndReplaceResourceRelations);
            }
            if ((this.onReplaceResourceRelationsCompletedDelegate == null))
            {
                this.onReplaceResourceRelationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReplaceResourceRelationsCompleted);
            }
            // The three-item array order here is what OnBeginReplaceResourceRelations reads by
            // index. Reordering the parameters in one place requires the same change in the other.
            base.InvokeAsync(this.onBeginReplaceResourceRelationsDelegate, new object[] {
                        session,
                        replaceQuery,
                        relations}, this.onEndReplaceResourceRelationsDelegate, this.onReplaceResourceRelationsCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IAsyncResult ISettingsService.BeginGetOutlookConfigurationHeaders(GetOutlookConfigurationHeadersRequest request, System.AsyncCallback callback, object asyncState)
        {
            // Forwards the Outlook header request to the channel unchanged.
            return base.Channel.BeginGetOutlookConfigurationHeaders(request, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private IAsyncResult BeginGetOutlookConfigurationHeaders(ClientServiceSession session, ConnectToOutlookQuery query, AsyncCallback callback, object asyncState)
        {
            // Uses an Outlook-specific query type rather than ResourceRelationQuery, but otherwise
            // follows the same request-building pattern as the relation operations.
            var request = new GetOutlookConfigurationHeadersRequest();
            request.session = session;
            request.query = query;

            return ((ISettingsService)this).BeginGetOutlookConfigurationHeaders(request, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOutlookConfigurationHeadersResponse ISettingsService.EndGetOutlookConfigurationHeaders(IAsyncResult result)
        {
            return base.Channel.EndGetOutlookConfigurationHeaders(result);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private ObservableCollection<OutlookConfigurationHeader> EndGetOutlookConfigurationHeaders(IAsyncResult result)
        {
            // The response is reduced to its header collection. A null collection is passed on as
            // is.
            var request = ((ISettingsService)this).EndGetOutlookConfigurationHeaders(result);
            return request.GetOutlookConfigurationHeadersResult;
        }

        private IAsyncResult OnBeginGetOutlookConfigurationHeaders(object[] inValues, AsyncCallback callback, object asyncState)
        {
            // Index 0 is the session and index 1 the Outlook query, as packed by
            // GetOutlookConfigurationHeadersAsync.
            var session = ((ClientServiceSession)(inValues[0]));
            var query = ((ConnectToOutlookQuery)(inValues[1]));
            return this.BeginGetOutlookConfigurationHeaders(session, query, callback, asyncState);
        }

        private object[] OnEndGetOutlookConfigurationHeaders(IAsyncResult result)
        {
            // Boxes the header collection into a one-element results array for InvokeAsync.
            var retVal = this.EndGetOutlookConfigurationHeaders(result);
            return new object[] {
                        retVal};
        }

        private void OnGetOutlookConfigurationHeadersCompleted(object state)
        {
            if ((this.GetOutlookConfigurationHeadersCompleted != null))
            {
                var e = ((InvokeAsyncCompletedEventArgs)(state));
                // Wraps e.Results in the typed header completion arguments. Nothing is raised if
                // no handler is attached.
                this.GetOutlookConfigurationHeadersCompleted(this, new GetOutlookConfigurationHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetOutlookConfigurationHeadersAsync(ClientServiceSession session, ConnectToOutlookQuery query)
        {
            // Forwards with a null user state.
            this.GetOutlookConfigurationHeadersAsync(session, query, null);
        }

        public void GetOutlookConfigurationHeadersAsync(ClientServiceSession session, ConnectToOutlookQuery query, object userState)
        {
            if ((this.onBeginGetOutlookConfigurationHeadersDelegate == null))
            {
                this.onBeginGetOutlookConfigurationHeadersDelegate = new BeginOperationDelegate(this.OnBeginGetOutlookConfigurationHeaders);
            }
            if ((this.onEndGetOutlookConfigurationHeadersDelegate == null))
            {
                this.onEndGetOutlookConfigurationHeadersDelegate = new EndOperationDelegate(this.OnEndGetOutlookConfigurationHeaders);
            }
            if ((this.onGetOutlookConfigurationHeadersCompletedDelegate == null))
            {
                this.onGetOutlookConfigurationHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOutlookConfigurationHeadersCompleted);
            }
            // Session then query, matching the indexes read in
            // OnBeginGetOutlookConfigurationHeaders.
            base.InvokeAsync(this.onBeginGetOutlookConfigurationHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetOutlookConfigurationHeadersDelegate, this.onGetOutlookConfigurationHeadersCompletedDelegate, userState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IAsyncResult ISettingsService.BeginGetOutlookConfigurations(GetOutlookConfigurationsRequest request, System.AsyncCallback callback, object asyncState)
        {
            // Explicit Begin for fetching Outlook configurations. Like the other explicit Begin
            // methods, it sends the caller's request straight to the channel.
            return base.Channel.BeginGetOutlookConfigurations(request, callback, asyncState);
        }   
    }
}
