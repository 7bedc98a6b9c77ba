/*
 * Exposes settings-service operations for web baskets, rules and notification settings as WCF
 * client calls, both as Begin/End pairs over request objects and as event-based XxxAsync methods.
 * An XxxAsync call packs its arguments into an object array and hands ClientBase.InvokeAsync a
 * begin delegate, an end delegate and a completion callback. The begin delegate unpacks the array
 * by position, builds a request and calls the channel. The end delegate turns the response into an
 * object array, or null for saves and deletes. The callback then raises the matching Completed
 * event. The delegates are cached in fields on first use and reused by later calls.
 */
namespace RalviVik.WAFServices.Clients
{
	using System.ServiceModel;
	using System;
	using System.ComponentModel;
	using System.ServiceModel.Channels;
	
	
	public partial class SettingsServiceClient : System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>, RalviVik.WAFServices.Clients.ISettingsService
    {
        /// <summary>
        /// Runs as the completion callback that InvokeAsync posts once the save has ended. The
        /// state it receives is the InvokeAsyncCompletedEventArgs that ClientBase builds from the
        /// finished operation.
        /// </summary>
        private void OnSaveWebBasketCompleted(object state)
        {
            // With no subscribers the outcome is dropped, including any error raised by the end
            // step, because nothing rethrows it here.
            if ((this.SaveWebBasketCompleted != null))
            {
                // The cast holds because InvokeAsync hands its completion callback an
                // InvokeAsyncCompletedEventArgs as the state object.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // A save returns no data, so plain AsyncCompletedEventArgs carries only the error,
                // the cancel flag and the caller's token, and e.Results is not read.
                this.SaveWebBasketCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers cannot tell apart concurrent saves started through
        /// this overload.
        /// </summary>
        public void SaveWebBasketAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.WebBaskets.WebBasket settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveWebBasketAsync(session, settings, flags, null);
        }
        
        /// <summary>
        /// Starts the save without blocking. The outcome arrives later through
        /// SaveWebBasketCompleted rather than as a return value.
        /// </summary>
        public void SaveWebBasketAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.WebBaskets.WebBasket settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            // The three delegates are built only when their fields are still null, so the first
            // call allocates them and later calls on the same client reuse the same instances.
            if ((this.onBeginSaveWebBasketDelegate == null)) {
                this.onBeginSaveWebBasketDelegate = new BeginOperationDelegate(this.OnBeginSaveWebBasket);
            }
            if ((this.onEndSaveWebBasketDelegate == null)) {
                this.onEndSaveWebBasketDelegate = new EndOperationDelegate(this.OnEndSaveWebBasket);
            }
            if ((this.onSaveWebBasketCompletedDelegate == null)) {
                this.onSaveWebBasketCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveWebBasketCompleted);
            }
            // The array order session, settings, flags is a contract with the begin delegate,
            // which reads the values back by index. Reordering either side breaks the casts there.
            base.InvokeAsync(this.onBeginSaveWebBasketDelegate, new object[] {
                        session,
                        settings,
                        flags}, this.onEndSaveWebBasketDelegate, this.onSaveWebBasketCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit implementation keeps the request-object form off the class's public surface. It
        /// forwards straight to the channel proxy that ClientBase manages.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginDeleteWebBaskets(RalviVik.WAFServices.Clients.DeleteWebBasketsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteWebBaskets(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request message from loose arguments so the InvokeAsync path can call the
        /// interface form. EditorBrowsable Advanced hides it from default IntelliSense listings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteWebBaskets(ClientServiceSession session, RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            // The request carries three members. The service receives the query and flags together
            // with the session in one message.
            RalviVik.WAFServices.Clients.DeleteWebBasketsRequest inValue = new RalviVik.WAFServices.Clients.DeleteWebBasketsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            // The cast to ISettingsService is needed to reach the explicit implementation above,
            // because that method cannot be called through this directly.
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginDeleteWebBaskets(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response object from the channel. Any fault from the service surfaces as
        /// an exception at this End call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.DeleteWebBasketsResponse RalviVik.WAFServices.Clients.ISettingsService.EndDeleteWebBaskets(System.IAsyncResult result) {
            return base.Channel.EndDeleteWebBaskets(result);
        }
        
        /// <summary>
        /// The response is fetched and discarded, because a delete reports nothing beyond success
        /// or failure. Calling End is still required to finish the operation and observe faults.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeleteWebBaskets(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndDeleteWebBaskets(result);
        }
        
        /// <summary>
        /// Unpacks the array that DeleteWebBasketsAsync built. For example, new object[] { s, q, f
        /// } gives session s at index 0, query q at 1 and flags f at 2.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteWebBaskets(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketQuery query = ((RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketQuery)(inValues[1]));
            // Unboxing to DeleteFlags succeeds only if index 2 holds a boxed value of exactly that
            // enum type.
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteWebBaskets(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Returning null tells InvokeAsync there are no results to hand on. The completed handler
        /// never reads e.Results for this operation.
        /// </summary>
        private object[] OnEndDeleteWebBaskets(System.IAsyncResult result) {
            this.EndDeleteWebBaskets(result);
            return null;
        }
        
        /// <summary>
        /// Raises DeleteWebBasketsCompleted on the context captured when InvokeAsync started. With
        /// no handler attached the result is ignored.
        /// </summary>
        private void OnDeleteWebBasketsCompleted(object state) {
            if ((this.DeleteWebBasketsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteWebBasketsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState to the four-argument overload below.
        /// </summary>
        public void DeleteWebBasketsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.DeleteWebBasketsAsync(session, query, flags, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the begin, end and completion delegates for deleting web
        /// baskets, then starts the call.
        /// </summary>
        public void DeleteWebBasketsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState) {
            if ((this.onBeginDeleteWebBasketsDelegate == null)) {
                this.onBeginDeleteWebBasketsDelegate = new BeginOperationDelegate(this.OnBeginDeleteWebBaskets);
            }
            if ((this.onEndDeleteWebBasketsDelegate == null)) {
                this.onEndDeleteWebBasketsDelegate = new EndOperationDelegate(this.OnEndDeleteWebBaskets);
            }
            if ((this.onDeleteWebBasketsCompletedDelegate == null)) {
                this.onDeleteWebBasketsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteWebBasketsCompleted);
            }
            // The positional array order session, query, flags must match the indexes read in
            // OnBeginDeleteWebBaskets.
            base.InvokeAsync(this.onBeginDeleteWebBasketsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteWebBasketsDelegate, this.onDeleteWebBasketsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the rule query request unchanged to the channel. Completion is signalled
        /// through the supplied callback with asyncState attached.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetRules(RalviVik.WAFServices.Clients.GetRulesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRules(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps session and rule query into a GetRulesRequest. Unlike the save and delete requests
        /// it has no flags member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetRules(ClientServiceSession session, RalviVik.Notification.Settings.RuleQuery query, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.GetRulesRequest inValue = new RalviVik.WAFServices.Clients.GetRulesRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetRules(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Hands back the response message. Unwrapping the rule list happens in the private
        /// EndGetRules below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetRulesResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetRules(System.IAsyncResult result) {
            return base.Channel.EndGetRules(result);
        }
        
        /// <summary>
        /// Unwraps GetRulesResult from the response so callers see the rule collection rather than
        /// the message wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.Notification.Settings.Rule> EndGetRules(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetRulesResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetRules(result);
            // The collection comes straight from the deserialized response. Whether it can be null
            // depends on what the service sent.
            return retVal.GetRulesResult;
        }
        
        /// <summary>
        /// Expects exactly two array entries, session then query, matching the order used by
        /// GetRulesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetRules(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.Notification.Settings.RuleQuery query = ((RalviVik.Notification.Settings.RuleQuery)(inValues[1]));
            return this.BeginGetRules(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// The single-element array is what later reaches the completed event args as e.Results.
        /// For example, a response with three rules becomes an array of length 1 holding that
        /// three-item collection.
        /// </summary>
        private object[] OnEndGetRules(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.Notification.Settings.Rule> retVal = this.EndGetRules(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback for rule queries. Unlike the save and delete handlers, it forwards
        /// the results array as well.
        /// </summary>
        private void OnGetRulesCompleted(object state) {
            if ((this.GetRulesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // GetRulesCompletedEventArgs receives e.Results, which is the array from
                // OnEndGetRules, or no results when the end step failed and e.Error is set.
                this.GetRulesCompleted(this, new RalviVik.WAFServices.Clients.GetRulesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the rule query with no user state. Results arrive through GetRulesCompleted.
        /// </summary>
        public void GetRulesAsync(ClientServiceSession session, RalviVik.Notification.Settings.RuleQuery query) {
            this.GetRulesAsync(session, query, null);
        }
        
        /// <summary>
        /// Pass a distinct userState to match each completion to its request when several queries
        /// are in flight on the same client.
        /// </summary>
        public void GetRulesAsync(ClientServiceSession session, RalviVik.Notification.Settings.RuleQuery query, object userState) {
            // Cached per client instance. The first query creates the delegate and later queries
            // reuse it.
            if ((this.onBeginGetRulesDelegate == null)) {
                this.onBeginGetRulesDelegate = new BeginOperationDelegate(this.OnBeginGetRules);
            }
            if ((this.onEndGetRulesDelegate == null)) {
                this.onEndGetRulesDelegate = new EndOperationDelegate(this.OnEndGetRules);
            }
            if ((this.onGetRulesCompletedDelegate == null)) {
                this.onGetRulesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRulesCompleted);
            }
            // Only two inputs are sent, so OnBeginGetRules reads indexes 0 and 1 only.
            base.InvokeAsync(this.onBeginGetRulesDelegate, new object[] {
                        session,
                        query}, this.onEndGetRulesDelegate, this.onGetRulesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit channel forwarder for saving one rule.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginSaveRule(RalviVik.WAFServices.Clients.SaveRuleRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveRule(request, callback, asyncState);
        }
        
        /// <summary>
        /// Copies session, rule and flags into a SaveRuleRequest. The rule travels in the member
        /// named setting.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveRule(ClientServiceSession session, RalviVik.Notification.Settings.Rule setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.SaveRuleRequest inValue = new RalviVik.WAFServices.Clients.SaveRuleRequest();
            inValue.session = session;
            inValue.setting = setting;
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginSaveRule(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the SaveRuleResponse from the channel. The private overload below ignores its
        /// content.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.SaveRuleResponse RalviVik.WAFServices.Clients.ISettingsService.EndSaveRule(System.IAsyncResult result) {
            return base.Channel.EndSaveRule(result);
        }
        
        /// <summary>
        /// Finishes the save and discards the response. Faults still propagate as exceptions, which
        /// InvokeAsync turns into e.Error for the completed event.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveRule(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndSaveRule(result);
        }
        
        /// <summary>
        /// Reads session, rule and SaveFlags from positions 0, 1 and 2 of the array built in
        /// SaveRuleAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSaveRule(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.Notification.Settings.Rule setting = ((RalviVik.Notification.Settings.Rule)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveRule(session, setting, flags, callback, asyncState);
        }
        
        /// <summary>
        /// No result values for a save, so null is returned and the event args carry only status.
        /// </summary>
        private object[] OnEndSaveRule(System.IAsyncResult result) {
            this.EndSaveRule(result);
            return null;
        }
        
        /// <summary>
        /// Raises SaveRuleCompleted with error, cancel flag and user state only. No rule data is
        /// passed back to handlers.
        /// </summary>
        private void OnSaveRuleCompleted(object state) {
            if ((this.SaveRuleCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveRuleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the overload below with null as user state.
        /// </summary>
        public void SaveRuleAsync(ClientServiceSession session, RalviVik.Notification.Settings.Rule setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveRuleAsync(session, setting, flags, null);
        }
        
        /// <summary>
        /// Starts saving a rule. The flags value is boxed into the input array and unboxed again in
        /// OnBeginSaveRule.
        /// </summary>
        public void SaveRuleAsync(ClientServiceSession session, RalviVik.Notification.Settings.Rule setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            if ((this.onBeginSaveRuleDelegate == null)) {
                this.onBeginSaveRuleDelegate = new BeginOperationDelegate(this.OnBeginSaveRule);
            }
            if ((this.onEndSaveRuleDelegate == null)) {
                this.onEndSaveRuleDelegate = new EndOperationDelegate(this.OnEndSaveRule);
            }
            if ((this.onSaveRuleCompletedDelegate == null)) {
                this.onSaveRuleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveRuleCompleted);
            }
            // Input order session, setting, flags is read back by position, so keep it in step
            // with OnBeginSaveRule.
            base.InvokeAsync(this.onBeginSaveRuleDelegate, new object[] {
                        session,
                        setting,
                        flags}, this.onEndSaveRuleDelegate, this.onSaveRuleCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the rule deletion request to the channel proxy.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginDeleteRules(RalviVik.WAFServices.Clients.DeleteRulesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteRules(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a DeleteRulesRequest. Rules to remove are selected by a RuleQuery rather than
        /// passed individually.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteRules(ClientServiceSession session, RalviVik.Notification.Settings.RuleQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.DeleteRulesRequest inValue = new RalviVik.WAFServices.Clients.DeleteRulesRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginDeleteRules(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the deletion response. The private EndDeleteRules below drops it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.DeleteRulesResponse RalviVik.WAFServices.Clients.ISettingsService.EndDeleteRules(System.IAsyncResult result) {
            return base.Channel.EndDeleteRules(result);
        }
        
        /// <summary>
        /// Completes the deletion and ignores the response body. Only success or a thrown fault
        /// matters to callers.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeleteRules(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndDeleteRules(result);
        }
        
        /// <summary>
        /// Unpacks session, rule query and DeleteFlags by index from the array built in
        /// DeleteRulesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteRules(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.Notification.Settings.RuleQuery query = ((RalviVik.Notification.Settings.RuleQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteRules(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Null results mean the DeleteRulesCompleted handler receives plain status arguments.
        /// </summary>
        private object[] OnEndDeleteRules(System.IAsyncResult result) {
            this.EndDeleteRules(result);
            return null;
        }
        
        /// <summary>
        /// Raises DeleteRulesCompleted if anyone subscribed. Otherwise an error from the deletion
        /// goes unobserved.
        /// </summary>
        private void OnDeleteRulesCompleted(object state) {
            if ((this.DeleteRulesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteRulesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes no user state.
        /// </summary>
        public void DeleteRulesAsync(ClientServiceSession session, RalviVik.Notification.Settings.RuleQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.DeleteRulesAsync(session, query, flags, null);
        }
        
        /// <summary>
        /// Caches the three deletion delegates on first use and starts the asynchronous delete.
        /// </summary>
        public void DeleteRulesAsync(ClientServiceSession session, RalviVik.Notification.Settings.RuleQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState) {
            if ((this.onBeginDeleteRulesDelegate == null)) {
                this.onBeginDeleteRulesDelegate = new BeginOperationDelegate(this.OnBeginDeleteRules);
            }
            if ((this.onEndDeleteRulesDelegate == null)) {
                this.onEndDeleteRulesDelegate = new EndOperationDelegate(this.OnEndDeleteRules);
            }
            if ((this.onDeleteRulesCompletedDelegate == null)) {
                this.onDeleteRulesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteRulesCompleted);
            }
            // The query sits at index 1 and the flags at index 2, matching the reads in
            // OnBeginDeleteRules.
            base.InvokeAsync(this.onBeginDeleteRulesDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteRulesDelegate, this.onDeleteRulesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Channel forwarder for querying notification settings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetNotificationSettings(RalviVik.WAFServices.Clients.GetNotificationSettingsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNotificationSettings(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs session and NotificationSettingQuery into the request. Like GetRules, it sends no
        /// flags.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetNotificationSettings(ClientServiceSession session, RalviVik.Notification.Settings.NotificationSettingQuery query, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.GetNotificationSettingsRequest inValue = new RalviVik.WAFServices.Clients.GetNotificationSettingsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetNotificationSettings(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the notification settings response message unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetNotificationSettingsResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetNotificationSettings(System.IAsyncResult result) {
            return base.Channel.EndGetNotificationSettings(result);
        }
        
        /// <summary>
        /// Extracts GetNotificationSettingsResult so callers receive the observable collection
        /// rather than the message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.Notification.Settings.NotificationSetting> EndGetNotificationSettings(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetNotificationSettingsResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetNotificationSettings(result);
            return retVal.GetNotificationSettingsResult;
        }
        
        /// <summary>
        /// Takes session from index 0 and the notification query from index 1 of the input array.
        /// </summary>
        private System.IAsyncResult OnBeginGetNotificationSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.Notification.Settings.NotificationSettingQuery query = ((RalviVik.Notification.Settings.NotificationSettingQuery)(inValues[1]));
            return this.BeginGetNotificationSettings(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the collection in a one-element array so InvokeAsync can pass it to the completed
        /// handler as e.Results.
        /// </summary>
        private object[] OnEndGetNotificationSettings(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.Notification.Settings.NotificationSetting> retVal = this.EndGetNotificationSettings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Delivers query results through GetNotificationSettingsCompleted, with typed event args
        /// built from the results array.
        /// </summary>
        private void OnGetNotificationSettingsCompleted(object state) {
            if ((this.GetNotificationSettingsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetNotificationSettingsCompleted(this, new RalviVik.WAFServices.Clients.GetNotificationSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the notification settings query without user state.
        /// </summary>
        public void GetNotificationSettingsAsync(ClientServiceSession session, RalviVik.Notification.Settings.NotificationSettingQuery query) {
            this.GetNotificationSettingsAsync(session, query, null);
        }
        
        /// <summary>
        /// Starts the query. The three delegates are created on the first call and reused after
        /// that.
        /// </summary>
        public void GetNotificationSettingsAsync(ClientServiceSession session, RalviVik.Notification.Settings.NotificationSettingQuery query, object userState) {
            if ((this.onBeginGetNotificationSettingsDelegate == null)) {
                this.onBeginGetNotificationSettingsDelegate = new BeginOperationDelegate(this.OnBeginGetNotificationSettings);
            }
            if ((this.onEndGetNotificationSettingsDelegate == null)) {
                this.onEndGetNotificationSettingsDelegate = new EndOperationDelegate(this.OnEndGetNotificationSettings);
            }
            if ((this.onGetNotificationSettingsCompletedDelegate == null)) {
                this.onGetNotificationSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNotificationSettingsCompleted);
            }
            // The two-entry input array must stay in the order session, query for
            // OnBeginGetNotificationSettings to cast correctly.
            base.InvokeAsync(this.onBeginGetNotificationSettingsDelegate, new object[] {
                        session,
                        query}, this.onEndGetNotificationSettingsDelegate, this.onGetNotificationSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the save request for one notification setting to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginSaveNotificationSetting(RalviVik.WAFServices.Clients.SaveNotificationSettingRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveNotificationSetting(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a SaveNotificationSettingRequest from session, the setting and SaveFlags.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveNotificationSetting(ClientServiceSession session, RalviVik.Notification.Settings.NotificationSetting setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.SaveNotificationSettingRequest inValue = new RalviVik.WAFServices.Clients.SaveNotificationSettingRequest();
            inValue.session = session;
            inValue.setting = setting;
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginSaveNotificationSetting(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw save response from the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.SaveNotificationSettingResponse RalviVik.WAFServices.Clients.ISettingsService.EndSaveNotificationSetting(System.IAsyncResult result) {
            return base.Channel.EndSaveNotificationSetting(result);
        }
        
        /// <summary>
        /// Ends the save and discards the response. Faults still surface as exceptions here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveNotificationSetting(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndSaveNotificationSetting(result);
        }
        
        /// <summary>
        /// Reads the setting and flags from positions 1 and 2. The session comes from position 0.
        /// </summary>
        private System.IAsyncResult OnBeginSaveNotificationSetting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.Notification.Settings.NotificationSetting setting = ((RalviVik.Notification.Settings.NotificationSetting)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveNotificationSetting(session, setting, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Returning null signals that this save yields no result values.
        /// </summary>
        private object[] OnEndSaveNotificationSetting(System.IAsyncResult result) {
            this.EndSaveNotificationSetting(result);
            return null;
        }
        
        /// <summary>
        /// Raises SaveNotificationSettingCompleted with status only. There are no results to pass
        /// on.
        /// </summary>
        private void OnSaveNotificationSettingCompleted(object state) {
            if ((this.SaveNotificationSettingCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveNotificationSettingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the save with a null user state.
        /// </summary>
        public void SaveNotificationSettingAsync(ClientServiceSession session, RalviVik.Notification.Settings.NotificationSetting setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveNotificationSettingAsync(session, setting, flags, null);
        }
        
        /// <summary>
        /// Lazily creates the save delegates, then hands the call to InvokeAsync so the outcome
        /// arrives as an event.
        /// </summary>
        public void SaveNotificationSettingAsync(ClientServiceSession session, RalviVik.Notification.Settings.NotificationSetting setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            if ((this.onBeginSaveNotificationSettingDelegate == null)) {
                this.onBeginSaveNotificationSettingDelegate = new BeginOperationDelegate(this.OnBeginSaveNotificationSetting);
            }
            if ((this.onEndSaveNotificationSettingDelegate == null)) {
                this.onEndSaveNotificationSettingDelegate = new EndOperationDelegate(this.OnEndSaveNotificationSetting);
            }
            if ((this.onSaveNotificationSettingCompletedDelegate == null)) {
                this.onSaveNotificationSettingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveNotificationSettingCompleted);
            }
            // Keep this order session, setting, flags aligned with the index reads in
            // OnBeginSaveNotificationSetting.
            base.InvokeAsync(this.onBeginSaveNotificationSettingDelegate, new object[] {
                        session,
                        setting,
                        flags}, this.onEndSaveNotificationSettingDelegate, this.onSaveNotificationSettingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Channel forwarder for deleting notification settings by query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginDeleteNotificationSettings(RalviVik.WAFServices.Clients.DeleteNotificationSettingsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteNotificationSettings(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a DeleteNotificationSettingsRequest. Which settings are removed is decided by the
        /// query and the flags sent with it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteNotificationSettings(ClientServiceSession session, RalviVik.Notification.Settings.NotificationSettingQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.DeleteNotificationSettingsRequest inValue = new RalviVik.WAFServices.Clients.DeleteNotificationSettingsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginDeleteNotificationSettings(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the deletion response from the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.DeleteNotificationSettingsResponse RalviVik.WAFServices.Clients.ISettingsService.EndDeleteNotificationSettings(System.IAsyncResult result) {
            return base.Channel.EndDeleteNotificationSettings(result);
        }
        
        /// <summary>
        /// Completes the deletion. The response is not read and only exceptions carry information
        /// back.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeleteNotificationSettings(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndDeleteNotificationSettings(result);
        }
        
        /// <summary>
        /// Unpacks session, notification query and DeleteFlags by position. A mismatched order
        /// throws at the cast.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteNotificationSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.Notification.Settings.NotificationSettingQuery query = ((RalviVik.Notification.Settings.NotificationSettingQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteNotificationSettings(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// No results for a deletion, so the completed handler reads only error, cancel flag and
        /// user state.
        /// </summary>
        private object[] OnEndDeleteNotificationSettings(System.IAsyncResult result) {
            this.EndDeleteNotificationSettings(result);
            return null;
        }
        
        /// <summary>
        /// Raises DeleteNotificationSettingsCompleted when handlers are attached.
        /// </summary>
        private void OnDeleteNotificationSettingsCompleted(object state) {
            if ((this.DeleteNotificationSettingsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteNotificationSettingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the four-argument overload, passing null as user state.
        /// </summary>
        public void DeleteNotificationSettingsAsync(ClientServiceSession session, RalviVik.Notification.Settings.NotificationSettingQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.DeleteNotificationSettingsAsync(session, query, flags, null);
        }
    }
}
