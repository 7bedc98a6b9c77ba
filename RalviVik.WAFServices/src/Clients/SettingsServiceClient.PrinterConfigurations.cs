/*
 * Exposes the settings service's printer configuration, process definition and import
 * configuration header calls, plus the final steps of the Outlook quick-access delete, through the
 * event-based asynchronous pattern on top of a WCF channel. Each operation follows one chain: the
 * public ...Async method creates three delegates on first use and passes them, with a packed
 * argument array, to ClientBase.InvokeAsync. The OnBegin helper unpacks that array and calls a
 * private Begin overload, which builds the request message and sends it through the explicit
 * interface member to base.Channel. When the call ends, OnEnd calls the private End overload to
 * unwrap the response and packs any result into an object array. The Completed handler then turns
 * that array into the operation's event. In each ...Async method the array order must match the
 * indexes its OnBegin helper reads.
 */
namespace RalviVik.WAFServices.Clients {
    using System;
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {
        /// <summary>
        /// Unpacks the array that DeleteOutlookAccessSettingsAsync built, in its order: session at
        /// 0, query at 1, flags at 2. If that order changes without changing these indexes, the
        /// casts throw InvalidCastException when InvokeAsync starts the call.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteOutlookAccessSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query = ((RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            // The IAsyncResult returned here is what InvokeAsync later passes to the end delegate,
            // OnEndDeleteOutlookAccessSettings.
            return this.BeginDeleteOutlookAccessSettings(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the delete. A fault raised by the channel or the service is thrown from the
        /// End call here, and InvokeAsync reports it as the Error of the completion arguments
        /// instead of letting it escape.
        /// </summary>
        private object[] OnEndDeleteOutlookAccessSettings(System.IAsyncResult result) {
            this.EndDeleteOutlookAccessSettings(result);
            // The operation yields no value, so the handler has no Results to read and raises
            // plain AsyncCompletedEventArgs.
            return null;
        }
        
        /// <summary>
        /// Called through the SendOrPostCallback that InvokeAsync posts when the operation
        /// finishes. The state is the InvokeAsyncCompletedEventArgs carrying Results, Error,
        /// Cancelled and UserState.
        /// </summary>
        private void OnDeleteOutlookAccessSettingsCompleted(object state) {
            // With no subscriber the outcome is dropped silently, including any Error, because
            // nothing else reports it.
            if ((this.DeleteOutlookAccessSettingsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are forwarded, since a delete has no result
                // to carry.
                this.DeleteOutlookAccessSettingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the four-argument overload, with a null userState.
        /// </summary>
        public void DeleteOutlookAccessSettingsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.DeleteOutlookAccessSettingsAsync(session, query, flags, null);
        }
        
        /// <summary>
        /// Returns at once without waiting for the service. The outcome arrives only through the
        /// DeleteOutlookAccessSettingsCompleted event.
        /// </summary>
        public void DeleteOutlookAccessSettingsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState) {
            // Each of the three delegates is created only while its field is still null. Later
            // calls reuse the cached instances instead of allocating new ones.
            if ((this.onBeginDeleteOutlookAccessSettingsDelegate == null)) {
                this.onBeginDeleteOutlookAccessSettingsDelegate = new BeginOperationDelegate(this.OnBeginDeleteOutlookAccessSettings);
            }
            if ((this.onEndDeleteOutlookAccessSettingsDelegate == null)) {
                this.onEndDeleteOutlookAccessSettingsDelegate = new EndOperationDelegate(this.OnEndDeleteOutlookAccessSettings);
            }
            if ((this.onDeleteOutlookAccessSettingsCompletedDelegate == null)) {
                this.onDeleteOutlookAccessSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteOutlookAccessSettingsCompleted);
            }
            // The order session, query, flags sets the indexes that
            // OnBeginDeleteOutlookAccessSettings reads back. userState returns unchanged as
            // UserState in the completion arguments.
            base.InvokeAsync(this.onBeginDeleteOutlookAccessSettingsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteOutlookAccessSettingsDelegate, this.onDeleteOutlookAccessSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the message-level request straight to the channel. As an explicit interface
        /// implementation it can be reached only through an ISettingsService reference, which is
        /// why the private overload below casts this. EditorBrowsable Advanced hides it from
        /// default IntelliSense lists.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetPrinterConfigurationHeaders(GetPrinterConfigurationHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPrinterConfigurationHeaders(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the session and query into a new GetPrinterConfigurationHeadersRequest. It then
        /// goes through the interface member, so the channel always receives the wrapped message
        /// form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetPrinterConfigurationHeaders(ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfigurationQuery query, System.AsyncCallback callback, object asyncState) {
            GetPrinterConfigurationHeadersRequest inValue = new GetPrinterConfigurationHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetPrinterConfigurationHeaders(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the whole response message. The private EndGetPrinterConfigurationHeaders below
        /// takes the header collection out of it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPrinterConfigurationHeadersResponse ISettingsService.EndGetPrinterConfigurationHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetPrinterConfigurationHeaders(result);
        }
        
        /// <summary>
        /// Unwraps the response into the header collection. Exceptions from the End call pass
        /// through unchanged to OnEndGetPrinterConfigurationHeaders and from there to InvokeAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.PrinterConfigurationHeader> EndGetPrinterConfigurationHeaders(System.IAsyncResult result) {
            GetPrinterConfigurationHeadersResponse retVal = ((ISettingsService)(this)).EndGetPrinterConfigurationHeaders(result);
            // Returns the collection object held by the response. If the response holds null, null
            // is what callers get.
            return retVal.GetPrinterConfigurationHeadersResult;
        }
        
        /// <summary>
        /// Reads the session from index 0 and the query from index 1, matching the array built in
        /// GetPrinterConfigurationHeadersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetPrinterConfigurationHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.Jobs.Config.PrinterConfigurationQuery query = ((RalviVik.Jobs.Config.PrinterConfigurationQuery)(inValues[1]));
            return this.BeginGetPrinterConfigurationHeaders(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the collection in a one-element array, which InvokeAsync exposes as Results. A
        /// reply with four headers, for example, reaches the completed handler as Results[0]
        /// holding that four-item collection.
        /// </summary>
        private object[] OnEndGetPrinterConfigurationHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.PrinterConfigurationHeader> retVal = this.EndGetPrinterConfigurationHeaders(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the path InvokeAsync posts through. It hands the whole Results array to
        /// GetPrinterConfigurationHeadersCompletedEventArgs, along with Error, Cancelled and
        /// UserState.
        /// </summary>
        private void OnGetPrinterConfigurationHeadersCompleted(object state) {
            if ((this.GetPrinterConfigurationHeadersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // The state always comes from InvokeAsync, so the cast to
                // InvokeAsyncCompletedEventArgs matches what was posted.
                this.GetPrinterConfigurationHeadersCompleted(this, new GetPrinterConfigurationHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the three-argument overload, with a null userState.
        /// </summary>
        public void GetPrinterConfigurationHeadersAsync(ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfigurationQuery query) {
            this.GetPrinterConfigurationHeadersAsync(session, query, null);
        }
        
        /// <summary>
        /// Starts a header query without blocking. The headers are delivered only through
        /// GetPrinterConfigurationHeadersCompleted, with the supplied userState echoed back as
        /// UserState.
        /// </summary>
        public void GetPrinterConfigurationHeadersAsync(ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfigurationQuery query, object userState) {
            // The delegates are cached after the first call, so repeated queries reuse the same
            // three instances.
            if ((this.onBeginGetPrinterConfigurationHeadersDelegate == null)) {
                this.onBeginGetPrinterConfigurationHeadersDelegate = new BeginOperationDelegate(this.OnBeginGetPrinterConfigurationHeaders);
            }
            if ((this.onEndGetPrinterConfigurationHeadersDelegate == null)) {
                this.onEndGetPrinterConfigurationHeadersDelegate = new EndOperationDelegate(this.OnEndGetPrinterConfigurationHeaders);
            }
            if ((this.onGetPrinterConfigurationHeadersCompletedDelegate == null)) {
                this.onGetPrinterConfigurationHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPrinterConfigurationHeadersCompleted);
            }
            // Packs session at 0 and query at 1; OnBeginGetPrinterConfigurationHeaders depends on
            // this order.
            base.InvokeAsync(this.onBeginGetPrinterConfigurationHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetPrinterConfigurationHeadersDelegate, this.onGetPrinterConfigurationHeadersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes the full-configuration request through to the channel. It can be reached only
        /// through the interface, like the other explicit members.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetPrinterConfigurations(GetPrinterConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPrinterConfigurations(request, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the same query type as the header call, but the response carries full
        /// PrinterConfiguration objects rather than headers.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetPrinterConfigurations(ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfigurationQuery query, System.AsyncCallback callback, object asyncState) {
            GetPrinterConfigurationsRequest inValue = new GetPrinterConfigurationsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetPrinterConfigurations(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response message for the private End overload to unwrap.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPrinterConfigurationsResponse ISettingsService.EndGetPrinterConfigurations(System.IAsyncResult result) {
            return base.Channel.EndGetPrinterConfigurations(result);
        }

        /// <summary>
        /// Gets the PrinterConfiguration collection out of the response. Errors from the channel
        /// are thrown from here to the caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.PrinterConfiguration> EndGetPrinterConfigurations(System.IAsyncResult result) {
            GetPrinterConfigurationsResponse retVal = ((ISettingsService)(this)).EndGetPrinterConfigurations(result);
            return retVal.GetPrinterConfigurationsResult;
        }
        
        /// <summary>
        /// Index 0 is the session and index 1 the query, mirroring GetPrinterConfigurationsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetPrinterConfigurations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.Jobs.Config.PrinterConfigurationQuery query = ((RalviVik.Jobs.Config.PrinterConfigurationQuery)(inValues[1]));
            return this.BeginGetPrinterConfigurations(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// A single-element array, so completion handlers find the configuration collection at
        /// Results[0].
        /// </summary>
        private object[] OnEndGetPrinterConfigurations(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.PrinterConfiguration> retVal = this.EndGetPrinterConfigurations(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Skipped when nobody subscribes. Otherwise it raises the event with the Results array and
        /// the completion status.
        /// </summary>
        private void OnGetPrinterConfigurationsCompleted(object state) {
            if ((this.GetPrinterConfigurationsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPrinterConfigurationsCompleted(this, new GetPrinterConfigurationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the three-argument overload, with a null userState.
        /// </summary>
        public void GetPrinterConfigurationsAsync(ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfigurationQuery query) {
            this.GetPrinterConfigurationsAsync(session, query, null);
        }
        
        /// <summary>
        /// Queues the configuration query through InvokeAsync and returns immediately. The result
        /// comes back through GetPrinterConfigurationsCompleted.
        /// </summary>
        public void GetPrinterConfigurationsAsync(ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfigurationQuery query, object userState) {
            if ((this.onBeginGetPrinterConfigurationsDelegate == null)) {
                this.onBeginGetPrinterConfigurationsDelegate = new BeginOperationDelegate(this.OnBeginGetPrinterConfigurations);
            }
            if ((this.onEndGetPrinterConfigurationsDelegate == null)) {
                this.onEndGetPrinterConfigurationsDelegate = new EndOperationDelegate(this.OnEndGetPrinterConfigurations);
            }
            if ((this.onGetPrinterConfigurationsCompletedDelegate == null)) {
                this.onGetPrinterConfigurationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPrinterConfigurationsCompleted);
            }
            // The argument order here must match the casts in OnBeginGetPrinterConfigurations.
            base.InvokeAsync(this.onBeginGetPrinterConfigurationsDelegate, new object[] {
                        session,
                        query}, this.onEndGetPrinterConfigurationsDelegate, this.onGetPrinterConfigurationsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Hands the save request message to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginSavePrinterConfiguration(SavePrinterConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSavePrinterConfiguration(request, callback, asyncState);
        }
        
        /// <summary>
        /// Copies the session, the configuration and the save flags into the request fields. The
        /// configuration goes into the field named settings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSavePrinterConfiguration(ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfiguration settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            SavePrinterConfigurationRequest inValue = new SavePrinterConfigurationRequest();
            inValue.session = session;
            inValue.settings = settings;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginSavePrinterConfiguration(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the save response message. The private overload below throws it away.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SavePrinterConfigurationResponse ISettingsService.EndSavePrinterConfiguration(System.IAsyncResult result) {
            return base.Channel.EndSavePrinterConfiguration(result);
        }
        
        /// <summary>
        /// The response message has no value callers need, so it is discarded. Calling End still
        /// matters, because it completes the call and throws any fault it raised.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSavePrinterConfiguration(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndSavePrinterConfiguration(result);
        }
        
        /// <summary>
        /// Three slots in order: session at 0, the PrinterConfiguration at 1, SaveFlags at 2, as
        /// packed by SavePrinterConfigurationAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSavePrinterConfiguration(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.Jobs.Config.PrinterConfiguration settings = ((RalviVik.Jobs.Config.PrinterConfiguration)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSavePrinterConfiguration(session, settings, flags, callback, asyncState);
        }
        
        /// <summary>
        /// A save produces no value, so no Results array is built and the event uses plain
        /// AsyncCompletedEventArgs.
        /// </summary>
        private object[] OnEndSavePrinterConfiguration(System.IAsyncResult result) {
            this.EndSavePrinterConfiguration(result);
            return null;
        }
        
        /// <summary>
        /// Forwards only Error, Cancelled and UserState, so a subscriber learns of success or
        /// failure but receives no data.
        /// </summary>
        private void OnSavePrinterConfigurationCompleted(object state) {
            if ((this.SavePrinterConfigurationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SavePrinterConfigurationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the four-argument overload, with a null userState.
        /// </summary>
        public void SavePrinterConfigurationAsync(ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfiguration settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SavePrinterConfigurationAsync(session, settings, flags, null);
        }
        
        /// <summary>
        /// Starts the save without waiting. A caller learns whether it succeeded only by checking
        /// Error in SavePrinterConfigurationCompleted.
        /// </summary>
        public void SavePrinterConfigurationAsync(ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfiguration settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            if ((this.onBeginSavePrinterConfigurationDelegate == null)) {
                this.onBeginSavePrinterConfigurationDelegate = new BeginOperationDelegate(this.OnBeginSavePrinterConfiguration);
            }
            if ((this.onEndSavePrinterConfigurationDelegate == null)) {
                this.onEndSavePrinterConfigurationDelegate = new EndOperationDelegate(this.OnEndSavePrinterConfiguration);
            }
            if ((this.onSavePrinterConfigurationCompletedDelegate == null)) {
                this.onSavePrinterConfigurationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSavePrinterConfigurationCompleted);
            }
            // The array order session, settings, flags must stay in step with
            // OnBeginSavePrinterConfiguration.
            base.InvokeAsync(this.onBeginSavePrinterConfigurationDelegate, new object[] {
                        session,
                        settings,
                        flags}, this.onEndSavePrinterConfigurationDelegate, this.onSavePrinterConfigurationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the delete request message unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginDeletePrinterConfigurations(DeletePrinterConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeletePrinterConfigurations(request, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the query and delete flags into the request exactly as given. This method does no
        /// filtering or checking of its own.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeletePrinterConfigurations(ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfigurationQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            DeletePrinterConfigurationsRequest inValue = new DeletePrinterConfigurationsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginDeletePrinterConfigurations(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the delete response message, which the private overload ignores.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeletePrinterConfigurationsResponse ISettingsService.EndDeletePrinterConfigurations(System.IAsyncResult result) {
            return base.Channel.EndDeletePrinterConfigurations(result);
        }
        
        /// <summary>
        /// Only completing the call and surfacing its errors matter here; the response content is
        /// not used.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeletePrinterConfigurations(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndDeletePrinterConfigurations(result);
        }
        
        /// <summary>
        /// Unpacks session at 0, query at 1 and DeleteFlags at 2, in the same order as
        /// DeletePrinterConfigurationsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeletePrinterConfigurations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.Jobs.Config.PrinterConfigurationQuery query = ((RalviVik.Jobs.Config.PrinterConfigurationQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeletePrinterConfigurations(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// There is no result to report, so null stands in for the Results array.
        /// </summary>
        private object[] OnEndDeletePrinterConfigurations(System.IAsyncResult result) {
            this.EndDeletePrinterConfigurations(result);
            return null;
        }
        
        /// <summary>
        /// Raises DeletePrinterConfigurationsCompleted with status only, because no data comes
        /// back.
        /// </summary>
        private void OnDeletePrinterConfigurationsCompleted(object state) {
            if ((this.DeletePrinterConfigurationsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeletePrinterConfigurationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the four-argument overload, with a null userState.
        /// </summary>
        public void DeletePrinterConfigurationsAsync(ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfigurationQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.DeletePrinterConfigurationsAsync(session, query, flags, null);
        }
        
        /// <summary>
        /// Queues the delete and returns immediately. Completion, failure or cancellation is
        /// reported only through DeletePrinterConfigurationsCompleted.
        /// </summary>
        public void DeletePrinterConfigurationsAsync(ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfigurationQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState) {
            if ((this.onBeginDeletePrinterConfigurationsDelegate == null)) {
                this.onBeginDeletePrinterConfigurationsDelegate = new BeginOperationDelegate(this.OnBeginDeletePrinterConfigurations);
            }
            if ((this.onEndDeletePrinterConfigurationsDelegate == null)) {
                this.onEndDeletePrinterConfigurationsDelegate = new EndOperationDelegate(this.OnEndDeletePrinterConfigurations);
            }
            if ((this.onDeletePrinterConfigurationsCompletedDelegate == null)) {
                this.onDeletePrinterConfigurationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeletePrinterConfigurationsCompleted);
            }
            // Packs session, query, flags at indexes 0 to 2 for
            // OnBeginDeletePrinterConfigurations.
            base.InvokeAsync(this.onBeginDeletePrinterConfigurationsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeletePrinterConfigurationsDelegate, this.onDeletePrinterConfigurationsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes the process definition request through to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetProcessDefinitions(GetProcessDefinitionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProcessDefinitions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Unlike the printer calls, this one takes a JobQuery. It is wrapped in
        /// GetProcessDefinitionsRequest the same way.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetProcessDefinitions(ClientServiceSession session, RalviVik.Jobs.Config.JobQuery query, System.AsyncCallback callback, object asyncState) {
            GetProcessDefinitionsRequest inValue = new GetProcessDefinitionsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetProcessDefinitions(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response message holding the process definitions.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProcessDefinitionsResponse ISettingsService.EndGetProcessDefinitions(System.IAsyncResult result) {
            return base.Channel.EndGetProcessDefinitions(result);
        }
        
        /// <summary>
        /// Unwraps the PCProcessDef collection from the response, passing through any exception
        /// from the End call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.PCProcessDef> EndGetProcessDefinitions(System.IAsyncResult result) {
            GetProcessDefinitionsResponse retVal = ((ISettingsService)(this)).EndGetProcessDefinitions(result);
            return retVal.GetProcessDefinitionsResult;
        }
        
        /// <summary>
        /// Casts index 1 to JobQuery. A caller that packs a different query type there fails with
        /// InvalidCastException at the start of the call.
        /// </summary>
        private System.IAsyncResult OnBeginGetProcessDefinitions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.Jobs.Config.JobQuery query = ((RalviVik.Jobs.Config.JobQuery)(inValues[1]));
            return this.BeginGetProcessDefinitions(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the collection as the only element of Results for the completed handler.
        /// </summary>
        private object[] OnEndGetProcessDefinitions(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.PCProcessDef> retVal = this.EndGetProcessDefinitions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GetProcessDefinitionsCompletedEventArgs from the Results array and status when a
        /// subscriber is attached.
        /// </summary>
        private void OnGetProcessDefinitionsCompleted(object state) {
            if ((this.GetProcessDefinitionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetProcessDefinitionsCompleted(this, new GetProcessDefinitionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the three-argument overload, with a null userState.
        /// </summary>
        public void GetProcessDefinitionsAsync(ClientServiceSession session, RalviVik.Jobs.Config.JobQuery query) {
            this.GetProcessDefinitionsAsync(session, query, null);
        }
        
        /// <summary>
        /// Requests process definitions in the background. The collection arrives through
        /// GetProcessDefinitionsCompleted.
        /// </summary>
        public void GetProcessDefinitionsAsync(ClientServiceSession session, RalviVik.Jobs.Config.JobQuery query, object userState) {
            if ((this.onBeginGetProcessDefinitionsDelegate == null)) {
                this.onBeginGetProcessDefinitionsDelegate = new BeginOperationDelegate(this.OnBeginGetProcessDefinitions);
            }
            if ((this.onEndGetProcessDefinitionsDelegate == null)) {
                this.onEndGetProcessDefinitionsDelegate = new EndOperationDelegate(this.OnEndGetProcessDefinitions);
            }
            if ((this.onGetProcessDefinitionsCompletedDelegate == null)) {
                this.onGetProcessDefinitionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProcessDefinitionsCompleted);
            }
            // Session first, then the JobQuery, the order OnBeginGetProcessDefinitions expects.
            base.InvokeAsync(this.onBeginGetProcessDefinitionsDelegate, new object[] {
                        session,
                        query}, this.onEndGetProcessDefinitionsDelegate, this.onGetProcessDefinitionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the import configuration header request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetImportConfigurationHeaders(GetImportConfigurationHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetImportConfigurationHeaders(request, callback, asyncState);
        }
        
        /// <summary>
        /// Takes an ImportConfigurationQuery and wraps it with the session in a
        /// GetImportConfigurationHeadersRequest.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetImportConfigurationHeaders(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query, System.AsyncCallback callback, object asyncState) {
            GetImportConfigurationHeadersRequest inValue = new GetImportConfigurationHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetImportConfigurationHeaders(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response message for the private End overload to unwrap.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetImportConfigurationHeadersResponse ISettingsService.EndGetImportConfigurationHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetImportConfigurationHeaders(result);
        }
        
        /// <summary>
        /// Gets the ImportConfigurationHeader collection out of the response. Channel errors are
        /// thrown from here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImportConfigurationHeader> EndGetImportConfigurationHeaders(System.IAsyncResult result) {
            GetImportConfigurationHeadersResponse retVal = ((ISettingsService)(this)).EndGetImportConfigurationHeaders(result);
            return retVal.GetImportConfigurationHeadersResult;
        }
        
        /// <summary>
        /// Reads the session from index 0 and the ImportConfigurationQuery from index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetImportConfigurationHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query = ((RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery)(inValues[1]));
            return this.BeginGetImportConfigurationHeaders(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the header collection at Results[0] for the completed handler.
        /// </summary>
        private object[] OnEndGetImportConfigurationHeaders(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImportConfigurationHeader> retVal = this.EndGetImportConfigurationHeaders(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetImportConfigurationHeadersCompleted with Results, Error, Cancelled and
        /// UserState when it has subscribers.
        /// </summary>
        private void OnGetImportConfigurationHeadersCompleted(object state) {
            if ((this.GetImportConfigurationHeadersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetImportConfigurationHeadersCompleted(this, new GetImportConfigurationHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the three-argument overload, with a null userState.
        /// </summary>
        public void GetImportConfigurationHeadersAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query) {
            this.GetImportConfigurationHeadersAsync(session, query, null);
        }
        
        /// <summary>
        /// Starts the import header query without blocking. Results are delivered only through
        /// GetImportConfigurationHeadersCompleted.
        /// </summary>
        public void GetImportConfigurationHeadersAsync(ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query, object userState) {
            if ((this.onBeginGetImportConfigurationHeadersDelegate == null)) {
                this.onBeginGetImportConfigurationHeadersDelegate = new BeginOperationDelegate(this.OnBeginGetImportConfigurationHeaders);
            }
            if ((this.onEndGetImportConfigurationHeadersDelegate == null)) {
                this.onEndGetImportConfigurationHeadersDelegate = new EndOperationDelegate(this.OnEndGetImportConfigurationHeaders);
            }
            if ((this.onGetImportConfigurationHeadersCompletedDelegate == null)) {
                this.onGetImportConfigurationHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImportConfigurationHeadersCompleted);
            }
            // Array order session, query must match OnBeginGetImportConfigurationHeaders.
            base.InvokeAsync(this.onBeginGetImportConfigurationHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetImportConfigurationHeadersDelegate, this.onGetImportConfigurationHeadersCompletedDelegate, userState);
        }
    }
}
