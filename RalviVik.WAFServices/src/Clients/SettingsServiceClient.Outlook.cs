/*
 * Connects Outlook settings operations on the WCF settings service to channel calls: connection
 * configurations, quick-access settings and their headers. A public ...Async method creates three
 * delegates on first use, packs its arguments into an object array and hands everything to
 * ClientBase.InvokeAsync. The begin delegate unpacks that array by position, wraps the values in a
 * request message and starts the call through this client's ISettingsService implementation, which
 * forwards to base.Channel. When the call finishes, the end delegate turns the response into a
 * results array. ClientBase then posts the completed callback, which raises the matching
 * ...Completed event. Read operations pass one collection back, while saves and deletes pass only
 * error, cancellation and user state.
 */
namespace RalviVik.WAFServices.Clients {
    using System;
    using System.ServiceModel;
    using System.Windows.Resources;
    using System.Windows;
    using System.Net.Sockets;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using System.Collections.ObjectModel;
    using RalviVik.WAFServices.DataContracts.SettingsService;
    using RalviVik.WAFServices.DataContracts.ConnectToOutlook;
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>, RalviVik.WAFServices.Clients.ISettingsService {
        
        /// <summary>
        /// Wraps the separate session and query arguments into one GetOutlookConfigurationsRequest,
        /// because the channel operation takes a single message. It then starts the call by casting
        /// this client to ISettingsService, which reaches the interface member that forwards to the
        /// channel. OnBeginGetOutlookConfigurations calls it with the values InvokeAsync received.
        /// EditorBrowsable Advanced only keeps it out of default IntelliSense listings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetOutlookConfigurations(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuery query, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.GetOutlookConfigurationsRequest inValue = new RalviVik.WAFServices.Clients.GetOutlookConfigurationsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetOutlookConfigurations(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes the channel call started with the same IAsyncResult and returns the whole
        /// response message. A fault or communication error from the service surfaces as an
        /// exception thrown from this End call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetOutlookConfigurationsResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetOutlookConfigurations(System.IAsyncResult result) {
            return base.Channel.EndGetOutlookConfigurations(result);
        }
        
        /// <summary>
        /// Unwraps the response message to the configuration collection it carries, dropping the
        /// wrapper. Example: a response whose GetOutlookConfigurationsResult holds two
        /// Configuration objects returns that collection of two to OnEndGetOutlookConfigurations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToOutlook.Configuration> EndGetOutlookConfigurations(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetOutlookConfigurationsResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetOutlookConfigurations(result);
            return retVal.GetOutlookConfigurationsResult;
        }
        
        /// <summary>
        /// Begin delegate handed to InvokeAsync. inValues is the array built in
        /// GetOutlookConfigurationsAsync, so index 0 must be the session and index 1 the query.
        /// Reordering one side without the other makes these casts throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetOutlookConfigurations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuery query = ((RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuery)(inValues[1]));
            return this.BeginGetOutlookConfigurations(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate, called by ClientBase when the channel operation completes. ClientBase
        /// keeps the returned array as the Results of the completion args, so the collection lands
        /// at Results[0]. If the End call throws, ClientBase reports that exception through Error
        /// and supplies no results.
        /// </summary>
        private object[] OnEndGetOutlookConfigurations(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToOutlook.Configuration> retVal = this.EndGetOutlookConfigurations(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback, posted through the AsyncOperation that InvokeAsync created, so it
        /// runs on the synchronization context that was current when the call started. With no
        /// subscribers the outcome, including any error, is dropped. Otherwise the base args are
        /// repackaged into GetOutlookConfigurationsCompletedEventArgs, with Results, Error,
        /// Cancelled and UserState passed unchanged.
        /// </summary>
        private void OnGetOutlookConfigurationsCompleted(object state) {
            if ((this.GetOutlookConfigurationsCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOutlookConfigurationsCompleted(this, new GetOutlookConfigurationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that starts the call with a null user state, so handlers receive
        /// UserState null and cannot tell several such calls apart by it.
        /// </summary>
        public void GetOutlookConfigurationsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuery query) {
            this.GetOutlookConfigurationsAsync(session, query, null);
        }
        
        /// <summary>
        /// Creates the begin, end and completed delegates on the first call and stores them in
        /// fields, so later calls on this client reuse the same instances. The array order here,
        /// session then query, is the contract that OnBeginGetOutlookConfigurations reads by index.
        /// The outcome is delivered only through GetOutlookConfigurationsCompleted, never as a
        /// return value.
        /// </summary>
        public void GetOutlookConfigurationsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuery query, object userState) {
            if ((this.onBeginGetOutlookConfigurationsDelegate == null)) {
                this.onBeginGetOutlookConfigurationsDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginGetOutlookConfigurations);
            }
            if ((this.onEndGetOutlookConfigurationsDelegate == null)) {
                this.onEndGetOutlookConfigurationsDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndGetOutlookConfigurations);
            }
            if ((this.onGetOutlookConfigurationsCompletedDelegate == null)) {
                this.onGetOutlookConfigurationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOutlookConfigurationsCompleted);
            }
            // InvokeAsync calls the begin delegate with this array, routes completion through the
            // end delegate, and posts the completed delegate with userState attached to the args.
            base.InvokeAsync(this.onBeginGetOutlookConfigurationsDelegate, new object[] {
                        session,
                        query}, this.onEndGetOutlookConfigurationsDelegate, this.onGetOutlookConfigurationsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the prepared request message unchanged to the channel proxy. It is reached from
        /// the private overload below through the interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginSaveOutlookConfiguration(RalviVik.WAFServices.Clients.SaveOutlookConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveOutlookConfiguration(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs session, the Configuration to store and the SaveFlags into one
        /// SaveOutlookConfigurationRequest, since the channel operation takes a single message
        /// rather than three parameters.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveOutlookConfiguration(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.Configuration setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.SaveOutlookConfigurationRequest inValue = new RalviVik.WAFServices.Clients.SaveOutlookConfigurationRequest();
            inValue.session = session;
            inValue.setting = setting;
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginSaveOutlookConfiguration(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the save on the channel and returns its response message, which the private
        /// End below discards.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.SaveOutlookConfigurationResponse RalviVik.WAFServices.Clients.ISettingsService.EndSaveOutlookConfiguration(System.IAsyncResult result) {
            return base.Channel.EndSaveOutlookConfiguration(result);
        }
        
        /// <summary>
        /// Finishes the save and ignores the response, so the only observable outcome is a normal
        /// return or an exception thrown from this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveOutlookConfiguration(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndSaveOutlookConfiguration(result);
        }
        
        /// <summary>
        /// Begin delegate for configuration saves. It expects three entries in the order session,
        /// setting, flags, matching the array built in SaveOutlookConfigurationAsync. A type
        /// mismatch in any slot fails the cast before anything is sent.
        /// </summary>
        private System.IAsyncResult OnBeginSaveOutlookConfiguration(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.ConnectToOutlook.Configuration setting = ((RalviVik.WAFServices.DataContracts.ConnectToOutlook.Configuration)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveOutlookConfiguration(session, setting, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because a save yields no results. The completed callback therefore builds
        /// plain AsyncCompletedEventArgs and never reads Results.
        /// </summary>
        private object[] OnEndSaveOutlookConfiguration(System.IAsyncResult result) {
            this.EndSaveOutlookConfiguration(result);
            return null;
        }
        
        /// <summary>
        /// Raises SaveOutlookConfigurationCompleted with only Error, Cancelled and UserState.
        /// Handlers must check Error to learn whether the save failed, because nothing else
        /// separates success from failure.
        /// </summary>
        private void OnSaveOutlookConfigurationCompleted(object state) {
            if ((this.SaveOutlookConfigurationCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveOutlookConfigurationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the save with a null user state.
        /// </summary>
        public void SaveOutlookConfigurationAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.Configuration setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveOutlookConfigurationAsync(session, setting, flags, null);
        }
        
        /// <summary>
        /// Uses the same lazy delegate setup as the other ...Async methods, but with three
        /// arguments. The array order session, setting, flags is what
        /// OnBeginSaveOutlookConfiguration relies on when it casts by index.
        /// </summary>
        public void SaveOutlookConfigurationAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.Configuration setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            if ((this.onBeginSaveOutlookConfigurationDelegate == null)) {
                this.onBeginSaveOutlookConfigurationDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginSaveOutlookConfiguration);
            }
            if ((this.onEndSaveOutlookConfigurationDelegate == null)) {
                this.onEndSaveOutlookConfigurationDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndSaveOutlookConfiguration);
            }
            if ((this.onSaveOutlookConfigurationCompletedDelegate == null)) {
                this.onSaveOutlookConfigurationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveOutlookConfigurationCompleted);
            }
            base.InvokeAsync(this.onBeginSaveOutlookConfigurationDelegate, new object[] {
                        session,
                        setting,
                        flags}, this.onEndSaveOutlookConfigurationDelegate, this.onSaveOutlookConfigurationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes the delete request message unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginDeleteOutlookConfigurations(RalviVik.WAFServices.Clients.DeleteOutlookConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteOutlookConfigurations(request, callback, asyncState);
        }
        
        /// <summary>
        /// Bundles session, the ConnectToOutlookQuery and the DeleteFlags into a
        /// DeleteOutlookConfigurationsRequest. It then starts the call through the interface cast,
        /// like the other private Begin overloads.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteOutlookConfigurations(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.DeleteOutlookConfigurationsRequest inValue = new RalviVik.WAFServices.Clients.DeleteOutlookConfigurationsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginDeleteOutlookConfigurations(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the delete on the channel and returns its response message, which the private
        /// End below drops.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.DeleteOutlookConfigurationsResponse RalviVik.WAFServices.Clients.ISettingsService.EndDeleteOutlookConfigurations(System.IAsyncResult result) {
            return base.Channel.EndDeleteOutlookConfigurations(result);
        }
        
        /// <summary>
        /// Ends the delete and ignores the response. Failures surface only as exceptions here, and
        /// ClientBase turns them into the Error of the completion args.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeleteOutlookConfigurations(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndDeleteOutlookConfigurations(result);
        }
        
        /// <summary>
        /// Reads session, query and flags from indices 0, 1 and 2 of the array built in
        /// DeleteOutlookConfigurationsAsync. Both sides must agree on that order.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteOutlookConfigurations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuery query = ((RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteOutlookConfigurations(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// A delete has no results, so this returns null and the completed event carries no data.
        /// </summary>
        private object[] OnEndDeleteOutlookConfigurations(System.IAsyncResult result) {
            this.EndDeleteOutlookConfigurations(result);
            return null;
        }
        
        /// <summary>
        /// Forwards completion as AsyncCompletedEventArgs when DeleteOutlookConfigurationsCompleted
        /// has handlers. Otherwise the outcome, including any error, goes unreported.
        /// </summary>
        private void OnDeleteOutlookConfigurationsCompleted(object state) {
            if ((this.DeleteOutlookConfigurationsCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteOutlookConfigurationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the delete with a null user state.
        /// </summary>
        public void DeleteOutlookConfigurationsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.DeleteOutlookConfigurationsAsync(session, query, flags, null);
        }
        
        /// <summary>
        /// Prepares the three delegates once, then starts the delete with session, query and flags
        /// in the order the begin delegate expects.
        /// </summary>
        public void DeleteOutlookConfigurationsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState) {
            if ((this.onBeginDeleteOutlookConfigurationsDelegate == null)) {
                this.onBeginDeleteOutlookConfigurationsDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginDeleteOutlookConfigurations);
            }
            if ((this.onEndDeleteOutlookConfigurationsDelegate == null)) {
                this.onEndDeleteOutlookConfigurationsDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndDeleteOutlookConfigurations);
            }
            if ((this.onDeleteOutlookConfigurationsCompletedDelegate == null)) {
                this.onDeleteOutlookConfigurationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteOutlookConfigurationsCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteOutlookConfigurationsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteOutlookConfigurationsDelegate, this.onDeleteOutlookConfigurationsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the quick-access header request to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetOutlookAccessHeaders(RalviVik.WAFServices.Clients.GetOutlookAccessHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOutlookAccessHeaders(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps session and a ConnectToOutlookQuickAccessQuery into a
        /// GetOutlookAccessHeadersRequest. The same query type is also used by the access-settings
        /// read and the access-settings delete.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetOutlookAccessHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.GetOutlookAccessHeadersRequest inValue = new RalviVik.WAFServices.Clients.GetOutlookAccessHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetOutlookAccessHeaders(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the header fetch and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetOutlookAccessHeadersResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetOutlookAccessHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetOutlookAccessHeaders(result);
        }
        
        /// <summary>
        /// Returns the QuickAccessSettingHeader collection from the response. This is the value
        /// that OnEndGetOutlookAccessHeaders places at Results[0].
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToOutlook.QuickAccessSettingHeader> EndGetOutlookAccessHeaders(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetOutlookAccessHeadersResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetOutlookAccessHeaders(result);
            return retVal.GetOutlookAccessHeadersResult;
        }
        
        /// <summary>
        /// Begin delegate: index 0 holds the session and index 1 the quick-access query, matching
        /// the array built in GetOutlookAccessHeadersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetOutlookAccessHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query = ((RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery)(inValues[1]));
            return this.BeginGetOutlookAccessHeaders(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the header collection in a one-element array, so
        /// GetOutlookAccessHeadersCompletedEventArgs receives it as Results.
        /// </summary>
        private object[] OnEndGetOutlookAccessHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToOutlook.QuickAccessSettingHeader> retVal = this.EndGetOutlookAccessHeaders(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured synchronization context and raises GetOutlookAccessHeadersCompleted
        /// with typed args, but only when there are subscribers.
        /// </summary>
        private void OnGetOutlookAccessHeadersCompleted(object state) {
            if ((this.GetOutlookAccessHeadersCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOutlookAccessHeadersCompleted(this, new GetOutlookAccessHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the header fetch with a null user state.
        /// </summary>
        public void GetOutlookAccessHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query) {
            this.GetOutlookAccessHeadersAsync(session, query, null);
        }
        
        /// <summary>
        /// Creates the header operation's delegates on first use and starts the call. Trace:
        /// GetOutlookAccessHeadersAsync(s, q, 7) calls InvokeAsync with [s, q].
        /// OnBeginGetOutlookAccessHeaders then reads s and q, and the request is sent.
        /// OnEndGetOutlookAccessHeaders returns [headers]. The completed event fires with Results
        /// [headers] and UserState 7.
        /// </summary>
        public void GetOutlookAccessHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query, object userState) {
            if ((this.onBeginGetOutlookAccessHeadersDelegate == null)) {
                this.onBeginGetOutlookAccessHeadersDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginGetOutlookAccessHeaders);
            }
            if ((this.onEndGetOutlookAccessHeadersDelegate == null)) {
                this.onEndGetOutlookAccessHeadersDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndGetOutlookAccessHeaders);
            }
            if ((this.onGetOutlookAccessHeadersCompletedDelegate == null)) {
                this.onGetOutlookAccessHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOutlookAccessHeadersCompleted);
            }
            base.InvokeAsync(this.onBeginGetOutlookAccessHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetOutlookAccessHeadersDelegate, this.onGetOutlookAccessHeadersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Hands the quick-access settings request to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetOutlookAccessSettings(RalviVik.WAFServices.Clients.GetOutlookAccessSettingsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOutlookAccessSettings(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a GetOutlookAccessSettingsRequest from session and query. It has the same shape
        /// as the header request, but its result is a QuickAccessSetting collection rather than
        /// QuickAccessSettingHeader items.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetOutlookAccessSettings(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.GetOutlookAccessSettingsRequest inValue = new RalviVik.WAFServices.Clients.GetOutlookAccessSettingsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetOutlookAccessSettings(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the settings fetch and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.GetOutlookAccessSettingsResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetOutlookAccessSettings(System.IAsyncResult result) {
            return base.Channel.EndGetOutlookAccessSettings(result);
        }
        
        /// <summary>
        /// Extracts GetOutlookAccessSettingsResult from the response message and drops the wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToOutlook.QuickAccessSetting> EndGetOutlookAccessSettings(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetOutlookAccessSettingsResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetOutlookAccessSettings(result);
            return retVal.GetOutlookAccessSettingsResult;
        }
        
        /// <summary>
        /// Unpacks session and query by position from the array built in
        /// GetOutlookAccessSettingsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetOutlookAccessSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query = ((RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery)(inValues[1]));
            return this.BeginGetOutlookAccessSettings(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the settings collection as the single entry of the results array that ClientBase
        /// hands to the completed callback.
        /// </summary>
        private object[] OnEndGetOutlookAccessSettings(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToOutlook.QuickAccessSetting> retVal = this.EndGetOutlookAccessSettings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the base completion args into GetOutlookAccessSettingsCompletedEventArgs and
        /// raises the event if it has handlers.
        /// </summary>
        private void OnGetOutlookAccessSettingsCompleted(object state) {
            if ((this.GetOutlookAccessSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOutlookAccessSettingsCompleted(this, new GetOutlookAccessSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the settings fetch with no user state.
        /// </summary>
        public void GetOutlookAccessSettingsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query) {
            this.GetOutlookAccessSettingsAsync(session, query, null);
        }
        
        /// <summary>
        /// Uses the same three-delegate setup: the delegates are created on the first call and
        /// reused by later calls on this client instance.
        /// </summary>
        public void GetOutlookAccessSettingsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query, object userState) {
            if ((this.onBeginGetOutlookAccessSettingsDelegate == null)) {
                this.onBeginGetOutlookAccessSettingsDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginGetOutlookAccessSettings);
            }
            if ((this.onEndGetOutlookAccessSettingsDelegate == null)) {
                this.onEndGetOutlookAccessSettingsDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndGetOutlookAccessSettings);
            }
            if ((this.onGetOutlookAccessSettingsCompletedDelegate == null)) {
                this.onGetOutlookAccessSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOutlookAccessSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginGetOutlookAccessSettingsDelegate, new object[] {
                        session,
                        query}, this.onEndGetOutlookAccessSettingsDelegate, this.onGetOutlookAccessSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the save request for a quick-access setting to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginSaveOutlookAccessSetting(RalviVik.WAFServices.Clients.SaveOutlookAccessSettingRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveOutlookAccessSetting(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs session, the QuickAccessSetting and SaveFlags into a
        /// SaveOutlookAccessSettingRequest. The SaveFlags type is shared with the configuration
        /// save.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveOutlookAccessSetting(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.QuickAccessSetting setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.SaveOutlookAccessSettingRequest inValue = new RalviVik.WAFServices.Clients.SaveOutlookAccessSettingRequest();
            inValue.session = session;
            inValue.setting = setting;
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginSaveOutlookAccessSetting(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the quick-access save and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.SaveOutlookAccessSettingResponse RalviVik.WAFServices.Clients.ISettingsService.EndSaveOutlookAccessSetting(System.IAsyncResult result) {
            return base.Channel.EndSaveOutlookAccessSetting(result);
        }
        
        /// <summary>
        /// Ends the save and discards the response, leaving success or an exception as the only
        /// outcome.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveOutlookAccessSetting(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndSaveOutlookAccessSetting(result);
        }
        
        /// <summary>
        /// The order session, setting, flags must match the array built in
        /// SaveOutlookAccessSettingAsync, or the casts fail.
        /// </summary>
        private System.IAsyncResult OnBeginSaveOutlookAccessSetting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.ConnectToOutlook.QuickAccessSetting setting = ((RalviVik.WAFServices.DataContracts.ConnectToOutlook.QuickAccessSetting)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveOutlookAccessSetting(session, setting, flags, callback, asyncState);
        }
        
        /// <summary>
        /// A save has no results, so this returns null.
        /// </summary>
        private object[] OnEndSaveOutlookAccessSetting(System.IAsyncResult result) {
            this.EndSaveOutlookAccessSetting(result);
            return null;
        }
        
        /// <summary>
        /// Reports save completion with error, cancellation and user state only, when
        /// SaveOutlookAccessSettingCompleted has handlers.
        /// </summary>
        private void OnSaveOutlookAccessSettingCompleted(object state) {
            if ((this.SaveOutlookAccessSettingCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveOutlookAccessSettingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the save with a null user state.
        /// </summary>
        public void SaveOutlookAccessSettingAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.QuickAccessSetting setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveOutlookAccessSettingAsync(session, setting, flags, null);
        }
        
        /// <summary>
        /// Creates the delegates once, then starts the save through InvokeAsync with session,
        /// setting and flags in begin-delegate order.
        /// </summary>
        public void SaveOutlookAccessSettingAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.QuickAccessSetting setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            if ((this.onBeginSaveOutlookAccessSettingDelegate == null)) {
                this.onBeginSaveOutlookAccessSettingDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.BeginOperationDelegate(this.OnBeginSaveOutlookAccessSetting);
            }
            if ((this.onEndSaveOutlookAccessSettingDelegate == null)) {
                this.onEndSaveOutlookAccessSettingDelegate = new System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.EndOperationDelegate(this.OnEndSaveOutlookAccessSetting);
            }
            if ((this.onSaveOutlookAccessSettingCompletedDelegate == null)) {
                this.onSaveOutlookAccessSettingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveOutlookAccessSettingCompleted);
            }
            base.InvokeAsync(this.onBeginSaveOutlookAccessSettingDelegate, new object[] {
                        session,
                        setting,
                        flags}, this.onEndSaveOutlookAccessSettingDelegate, this.onSaveOutlookAccessSettingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes the delete request for quick-access settings to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginDeleteOutlookAccessSettings(RalviVik.WAFServices.Clients.DeleteOutlookAccessSettingsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteOutlookAccessSettings(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs session, the quick-access query and DeleteFlags into a
        /// DeleteOutlookAccessSettingsRequest, then starts the call through the interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteOutlookAccessSettings(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            RalviVik.WAFServices.Clients.DeleteOutlookAccessSettingsRequest inValue = new RalviVik.WAFServices.Clients.DeleteOutlookAccessSettingsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginDeleteOutlookAccessSettings(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the quick-access delete and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.Clients.DeleteOutlookAccessSettingsResponse RalviVik.WAFServices.Clients.ISettingsService.EndDeleteOutlookAccessSettings(System.IAsyncResult result) {
            return base.Channel.EndDeleteOutlookAccessSettings(result);
        }
        
        /// <summary>
        /// Ends the delete and discards the response. An error from the service comes back as an
        /// exception from this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeleteOutlookAccessSettings(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndDeleteOutlookAccessSettings(result);
        }
    }
}
