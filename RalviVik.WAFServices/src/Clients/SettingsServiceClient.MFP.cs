/*
 * Turns calls on the settings service channel into event-based asynchronous operations for MFP
 * workflows, MFP devices, notification-setting deletes and MFP instance settings. A public
 * ...Async method lazily builds three delegates and hands them to ClientBase.InvokeAsync, together
 * with its arguments packed in an object array. The begin delegate unpacks the array and a private
 * Begin overload fills a request message. A cast to ISettingsService then reaches the explicit
 * member that calls the channel. On completion the end delegate unwraps the response into an
 * object array, and the completed callback raises the matching event with results, error,
 * cancellation and userState.
 */
namespace RalviVik.WAFServices.Clients {
    using System;
    using System.Xml.Schema;
    using System.Resources;
    using System.ServiceModel.Dispatcher;
    using System.ServiceModel.Channels;
    using System.ServiceModel;
    using System.Runtime.Versioning;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Threading;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.Windows.Controls;
    using System.Xml.Serialization;
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>, RalviVik.WAFServices.Clients.ISettingsService {
        
        /// <summary>
        /// Starts a delete of notification settings as a background call. The arguments are packed
        /// as session, query, flags, and the begin delegate must unpack them in that same order.
        /// The delegates are created once per client instance and then reused.
        /// </summary>
        public void DeleteNotificationSettingsAsync(ClientServiceSession session, RalviVik.Notification.Settings.NotificationSettingQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState) {
            // Each delegate field is filled only while it is null. The first call on this client
            // creates it, and later calls reuse that instance. The three checks are independent of
            // one another.
            if ((this.onBeginDeleteNotificationSettingsDelegate == null)) {
                this.onBeginDeleteNotificationSettingsDelegate = new BeginOperationDelegate(this.OnBeginDeleteNotificationSettings);
            }
            // The object array returned by the end delegate is what the completed callback later
            // finds in e.Results.
            if ((this.onEndDeleteNotificationSettingsDelegate == null)) {
                this.onEndDeleteNotificationSettingsDelegate = new EndOperationDelegate(this.OnEndDeleteNotificationSettings);
            }
            // InvokeAsync calls the end delegate first and posts this callback afterwards with the
            // outcome, so the callback only has to raise the event.
            if ((this.onDeleteNotificationSettingsCompletedDelegate == null)) {
                this.onDeleteNotificationSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteNotificationSettingsCompleted);
            }
            // Returns right after the call is queued. The outcome arrives only through the
            // completed delegate, so code placed after this line cannot rely on the delete having
            // finished.
            base.InvokeAsync(this.onBeginDeleteNotificationSettingsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteNotificationSettingsDelegate, this.onDeleteNotificationSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface members such as this one send the request message straight to the WCF
        /// channel. The private overloads below reach them only through a cast to ISettingsService.
        /// Without the cast, a call to the same name would resolve to the private overload of that
        /// name.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetMFPWorkflows(GetMFPWorkflowsRequest request, System.AsyncCallback callback, object asyncState) {
            // The channel proxy sends the request message and returns an IAsyncResult. That same
            // object must later be passed to EndGetMFPWorkflows on the interface.
            return base.Channel.BeginGetMFPWorkflows(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the loose session and query into a GetMFPWorkflowsRequest and starts the send.
        /// OnBeginGetMFPWorkflows calls it with the values it unpacked.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetMFPWorkflows(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflowQuery query, System.AsyncCallback callback, object asyncState) {
            // A new request object is built for every call, so overlapping reads never share or
            // overwrite one message.
            GetMFPWorkflowsRequest inValue = new GetMFPWorkflowsRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetMFPWorkflows(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call begun by the explicit BeginGetMFPWorkflows and returns the
        /// whole response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMFPWorkflowsResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetMFPWorkflows(System.IAsyncResult result) {
            // A fault or communication error from the service is thrown from this call.
            // InvokeAsync then reports it through e.Error instead of letting it escape.
            return base.Channel.EndGetMFPWorkflows(result);
        }
        
        /// <summary>
        /// Unwraps the response message, so the end delegate deals only with the workflow
        /// collection.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflow> EndGetMFPWorkflows(System.IAsyncResult result) {
            GetMFPWorkflowsResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetMFPWorkflows(result);
            // Only the GetMFPWorkflowsResult member of the response is passed on; nothing else in
            // the response message reaches the caller.
            return retVal.GetMFPWorkflowsResult;
        }
        
        /// <summary>
        /// InvokeAsync hands the arguments over as an untyped object array. The indexes read here
        /// must match the order in which GetMFPWorkflowsAsync packs them: session at 0, query at 1.
        /// A reordered array fails with an InvalidCastException or sends the wrong value.
        /// </summary>
        private System.IAsyncResult OnBeginGetMFPWorkflows(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflowQuery query = ((RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflowQuery)(inValues[1]));
            // The callback and asyncState come from InvokeAsync and are passed through unchanged,
            // because InvokeAsync relies on them to resume with the end delegate once the channel
            // call finishes.
            return this.BeginGetMFPWorkflows(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// The returned array becomes e.Results in the completed callback, and
        /// GetMFPWorkflowsCompletedEventArgs receives that array unchanged. The collection must
        /// therefore stay the single element, at index 0.
        /// </summary>
        private object[] OnEndGetMFPWorkflows(System.IAsyncResult result) {
            // If the service call failed, this line throws. InvokeAsync catches the exception, so
            // the completed callback sees e.Error set and e.Results null.
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflow> retVal = this.EndGetMFPWorkflows(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts to the synchronization
        /// context captured when the call began. In a browser-hosted client this is normally the UI
        /// thread. With no subscriber the result, including any error, is dropped without notice.
        /// </summary>
        private void OnGetMFPWorkflowsCompleted(object state) {
            // The check guards the raise below, since invoking an event field with no subscriber
            // would throw NullReferenceException.
            if ((this.GetMFPWorkflowsCompleted != null)) {
                // InvokeAsync passes its own InvokeAsyncCompletedEventArgs as the posted state, so
                // this cast holds for every callback it posts.
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are copied straight from InvokeAsync, and the
                // sender is this client, so one handler can serve several clients by checking the
                // sender.
                this.GetMFPWorkflowsCompleted(this, new GetMFPWorkflowsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the read with a null userState. Completions of overlapping calls made this way
        /// cannot be told apart by state.
        /// </summary>
        public void GetMFPWorkflowsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflowQuery query) {
            this.GetMFPWorkflowsAsync(session, query, null);
        }
        
        /// <summary>
        /// The three delegates are built on the first call only and kept in fields, so later calls
        /// on this client reuse them. userState is passed back untouched in the event arguments. A
        /// distinct userState per call lets a handler tell concurrent requests apart.
        /// </summary>
        public void GetMFPWorkflowsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflowQuery query, object userState) {
            if ((this.onBeginGetMFPWorkflowsDelegate == null)) {
                this.onBeginGetMFPWorkflowsDelegate = new BeginOperationDelegate(this.OnBeginGetMFPWorkflows);
            }
            // OnEndGetMFPWorkflows runs after the channel call ends and decides what e.Results
            // will hold.
            if ((this.onEndGetMFPWorkflowsDelegate == null)) {
                this.onEndGetMFPWorkflowsDelegate = new EndOperationDelegate(this.OnEndGetMFPWorkflows);
            }
            if ((this.onGetMFPWorkflowsCompletedDelegate == null)) {
                this.onGetMFPWorkflowsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMFPWorkflowsCompleted);
            }
            // The array order here is a contract with OnBeginGetMFPWorkflows: session first, query
            // second.
            base.InvokeAsync(this.onBeginGetMFPWorkflowsDelegate, new object[] {
                        session,
                        query}, this.onEndGetMFPWorkflowsDelegate, this.onGetMFPWorkflowsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a SaveMFPWorkflowRequest. The IAsyncResult returned here is the one later given to
        /// EndSaveMFPWorkflow.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginSaveMFPWorkflow(SaveMFPWorkflowRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveMFPWorkflow(request, callback, asyncState);
        }
        
        /// <summary>
        /// Gathers the session, the workflow and the save flags into one request message before
        /// starting the send.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveMFPWorkflow(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflow settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            SaveMFPWorkflowRequest inValue = new SaveMFPWorkflowRequest();
            inValue.session = session;
            inValue.settings = settings;
            // The flags are copied into the request as given. This method applies no check or
            // default to them.
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginSaveMFPWorkflow(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveMFPWorkflowResponse RalviVik.WAFServices.Clients.ISettingsService.EndSaveMFPWorkflow(System.IAsyncResult result) {
            // Any fault from the save is thrown here, even though the response carries no data
            // this client reads.
            return base.Channel.EndSaveMFPWorkflow(result);
        }
        
        /// <summary>
        /// Ends the channel call and ignores the response, so a save either completes without a
        /// value or throws.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveMFPWorkflow(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndSaveMFPWorkflow(result);
        }
        
        /// <summary>
        /// Reads session, settings and flags from indexes 0, 1 and 2, matching the packing in
        /// SaveMFPWorkflowAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSaveMFPWorkflow(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflow settings = ((RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflow)(inValues[1]));
            // A value of another type at index 2 makes this cast throw InvalidCastException before
            // any request is built.
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveMFPWorkflow(session, settings, flags, callback, asyncState);
        }
        
        /// <summary>
        /// A save has no result to pass on, so null is returned. The completed handler therefore
        /// reports only error, cancellation and userState, never Results.
        /// </summary>
        private object[] OnEndSaveMFPWorkflow(System.IAsyncResult result) {
            // Calling the end method is what surfaces a failed save. If it throws, InvokeAsync
            // records the exception and the null return below is never reached.
            this.EndSaveMFPWorkflow(result);
            return null;
        }
        
        /// <summary>
        /// Uses plain AsyncCompletedEventArgs because the operation returns nothing. A handler must
        /// check e.Error to learn whether the save actually succeeded.
        /// </summary>
        private void OnSaveMFPWorkflowCompleted(object state) {
            // The completion is examined only when a handler is subscribed; otherwise the posted
            // state is ignored.
            if ((this.SaveMFPWorkflowCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // UserState is the value given to SaveMFPWorkflowAsync, or null when the
                // three-argument overload started the save.
                this.SaveMFPWorkflowCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shortcut with a null userState. Completions of overlapping saves started here look
        /// identical to a handler.
        /// </summary>
        public void SaveMFPWorkflowAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflow settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveMFPWorkflowAsync(session, settings, flags, null);
        }
        
        /// <summary>
        /// The array order settings at 1 and flags at 2 must agree with OnBeginSaveMFPWorkflow.
        /// </summary>
        public void SaveMFPWorkflowAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflow settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            // The begin delegate is bound to OnBeginSaveMFPWorkflow, which reads back the array
            // packed below.
            if ((this.onBeginSaveMFPWorkflowDelegate == null)) {
                this.onBeginSaveMFPWorkflowDelegate = new BeginOperationDelegate(this.OnBeginSaveMFPWorkflow);
            }
            if ((this.onEndSaveMFPWorkflowDelegate == null)) {
                this.onEndSaveMFPWorkflowDelegate = new EndOperationDelegate(this.OnEndSaveMFPWorkflow);
            }
            if ((this.onSaveMFPWorkflowCompletedDelegate == null)) {
                // One completed delegate and one SaveMFPWorkflowCompleted event serve every save
                // started on this client.
                this.onSaveMFPWorkflowCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveMFPWorkflowCompleted);
            }
            // userState is not sent to the service. InvokeAsync keeps it locally and returns it in
            // the completed event.
            base.InvokeAsync(this.onBeginSaveMFPWorkflowDelegate, new object[] {
                        session,
                        settings,
                        flags}, this.onEndSaveMFPWorkflowDelegate, this.onSaveMFPWorkflowCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes the filled DeleteMFPWorkflowsRequest to the channel unchanged and returns its
        /// IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginDeleteMFPWorkflows(DeleteMFPWorkflowsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteMFPWorkflows(request, callback, asyncState);
        }
        
        /// <summary>
        /// The delete is addressed by an MFPWorkflowQuery, the same query type GetMFPWorkflows
        /// uses, together with DeleteFlags.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteMFPWorkflows(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflowQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            // A fresh request is built per call, and the query and flags go into it without
            // validation.
            DeleteMFPWorkflowsRequest inValue = new DeleteMFPWorkflowsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginDeleteMFPWorkflows(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteMFPWorkflowsResponse RalviVik.WAFServices.Clients.ISettingsService.EndDeleteMFPWorkflows(System.IAsyncResult result) {
            // Faults raised by the service for the delete surface from this call.
            return base.Channel.EndDeleteMFPWorkflows(result);
        }
        
        /// <summary>
        /// Discards the response message; only completion and any exception matter to
        /// OnEndDeleteMFPWorkflows.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeleteMFPWorkflows(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndDeleteMFPWorkflows(result);
        }
        
        /// <summary>
        /// The indexes must match DeleteMFPWorkflowsAsync: session at 0, query at 1, flags at 2.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteMFPWorkflows(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflowQuery query = ((RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflowQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteMFPWorkflows(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because a delete yields no result for the event arguments.
        /// </summary>
        private object[] OnEndDeleteMFPWorkflows(System.IAsyncResult result) {
            // If the delete failed, this throws and InvokeAsync sets e.Error. On success the
            // method returns null, so e.Results stays null.
            this.EndDeleteMFPWorkflows(result);
            return null;
        }
        
        /// <summary>
        /// A missing subscriber means a failed delete goes unreported.
        /// </summary>
        private void OnDeleteMFPWorkflowsCompleted(object state) {
            if ((this.DeleteMFPWorkflowsCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // The handler gets plain AsyncCompletedEventArgs. Success means e.Error is null
                // and e.Cancelled is false.
                this.DeleteMFPWorkflowsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Three-argument shortcut; the handler's e.UserState will be null.
        /// </summary>
        public void DeleteMFPWorkflowsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflowQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.DeleteMFPWorkflowsAsync(session, query, flags, null);
        }
        
        /// <summary>
        /// Delegates are created lazily and reused; the array order below is read back by
        /// OnBeginDeleteMFPWorkflows.
        /// </summary>
        public void DeleteMFPWorkflowsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflowQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState) {
            // The first call on this client binds OnBeginDeleteMFPWorkflows. Later calls find the
            // field set and skip creation.
            if ((this.onBeginDeleteMFPWorkflowsDelegate == null)) {
                this.onBeginDeleteMFPWorkflowsDelegate = new BeginOperationDelegate(this.OnBeginDeleteMFPWorkflows);
            }
            if ((this.onEndDeleteMFPWorkflowsDelegate == null)) {
                this.onEndDeleteMFPWorkflowsDelegate = new EndOperationDelegate(this.OnEndDeleteMFPWorkflows);
            }
            if ((this.onDeleteMFPWorkflowsCompletedDelegate == null)) {
                this.onDeleteMFPWorkflowsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteMFPWorkflowsCompleted);
            }
            // The begin, end and completed delegates are passed in the order InvokeAsync's
            // parameters expect, followed by userState.
            base.InvokeAsync(this.onBeginDeleteMFPWorkflowsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteMFPWorkflowsDelegate, this.onDeleteMFPWorkflowsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the channel's IAsyncResult, and EndGetMFPDevices must later receive this same
        /// object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginGetMFPDevices(GetMFPDevicesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMFPDevices(request, callback, asyncState);
        }
        
        /// <summary>
        /// Takes an MFPDeviceQuery, a different type from the workflow query, so a workflow query
        /// cannot be passed here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetMFPDevices(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPDeviceQuery query, System.AsyncCallback callback, object asyncState) {
            GetMFPDevicesRequest inValue = new GetMFPDevicesRequest();
            inValue.session = session;
            inValue.query = query;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginGetMFPDevices(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMFPDevicesResponse RalviVik.WAFServices.Clients.ISettingsService.EndGetMFPDevices(System.IAsyncResult result) {
            // Rethrows a service fault for the device read, which InvokeAsync routes to e.Error.
            return base.Channel.EndGetMFPDevices(result);
        }
        
        /// <summary>
        /// Unwraps GetMFPDevicesResult, the device collection, from the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToMFP.Device> EndGetMFPDevices(System.IAsyncResult result) {
            GetMFPDevicesResponse retVal = ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndGetMFPDevices(result);
            return retVal.GetMFPDevicesResult;
        }
        
        /// <summary>
        /// session at 0 and query at 1, as packed by GetMFPDevicesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetMFPDevices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPDeviceQuery query = ((RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPDeviceQuery)(inValues[1]));
            // Forwards InvokeAsync's callback and state unchanged; they tie this call to the end
            // delegate.
            return this.BeginGetMFPDevices(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// The single-element array is what GetMFPDevicesCompletedEventArgs receives as Results, so
        /// the device collection must stay at index 0.
        /// </summary>
        private object[] OnEndGetMFPDevices(System.IAsyncResult result) {
            // Throws when the read failed, which leaves e.Results null for
            // GetMFPDevicesCompletedEventArgs.
            System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToMFP.Device> retVal = this.EndGetMFPDevices(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the context captured when the call started. Without a subscriber the devices or
        /// the error are discarded.
        /// </summary>
        private void OnGetMFPDevicesCompleted(object state) {
            // The handler is looked up at completion time, so a handler subscribed after the call
            // started still receives the result.
            if ((this.GetMFPDevicesCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // On success, e.Results is the single-element array from OnEndGetMFPDevices.
                this.GetMFPDevicesCompleted(this, new GetMFPDevicesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts a device read with a null userState.
        /// </summary>
        public void GetMFPDevicesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPDeviceQuery query) {
            this.GetMFPDevicesAsync(session, query, null);
        }
        
        /// <summary>
        /// The delegates are cached per client instance after the first call.
        /// </summary>
        public void GetMFPDevicesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPDeviceQuery query, object userState) {
            // These delegate fields are separate from the workflow ones, so a device read and a
            // workflow read can both be started on the same client.
            if ((this.onBeginGetMFPDevicesDelegate == null)) {
                this.onBeginGetMFPDevicesDelegate = new BeginOperationDelegate(this.OnBeginGetMFPDevices);
            }
            if ((this.onEndGetMFPDevicesDelegate == null)) {
                this.onEndGetMFPDevicesDelegate = new EndOperationDelegate(this.OnEndGetMFPDevices);
            }
            if ((this.onGetMFPDevicesCompletedDelegate == null)) {
                this.onGetMFPDevicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMFPDevicesCompleted);
            }
            // Session goes at 0 and query at 1, which is how OnBeginGetMFPDevices reads them back.
            base.InvokeAsync(this.onBeginGetMFPDevicesDelegate, new object[] {
                        session,
                        query}, this.onEndGetMFPDevicesDelegate, this.onGetMFPDevicesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a SaveMFPDeviceRequest carrying the session, the device and the flags.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginSaveMFPDevice(SaveMFPDeviceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveMFPDevice(request, callback, asyncState);
        }
        
        /// <summary>
        /// The device to save is a Device, the same type GetMFPDevices returns in its collection,
        /// so a device read earlier can be passed back in.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveMFPDevice(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.Device settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            SaveMFPDeviceRequest inValue = new SaveMFPDeviceRequest();
            inValue.session = session;
            inValue.settings = settings;
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginSaveMFPDevice(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveMFPDeviceResponse RalviVik.WAFServices.Clients.ISettingsService.EndSaveMFPDevice(System.IAsyncResult result) {
            // Any fault for the device save is thrown from here.
            return base.Channel.EndSaveMFPDevice(result);
        }
        
        /// <summary>
        /// Ignores the response; only completion and errors matter for a save.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSaveMFPDevice(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndSaveMFPDevice(result);
        }
        
        /// <summary>
        /// The order session, settings, flags must match SaveMFPDeviceAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSaveMFPDevice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.ConnectToMFP.Device settings = ((RalviVik.WAFServices.DataContracts.ConnectToMFP.Device)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            // The unpacked values go straight into BeginSaveMFPDevice in the order they were read.
            return this.BeginSaveMFPDevice(session, settings, flags, callback, asyncState);
        }
        
        /// <summary>
        /// No data is returned for a save; only a thrown error reaches the handler.
        /// </summary>
        private object[] OnEndSaveMFPDevice(System.IAsyncResult result) {
            // Throws on failure, which InvokeAsync catches. A successful save leaves e.Results
            // null.
            this.EndSaveMFPDevice(result);
            return null;
        }
        
        /// <summary>
        /// Handlers must inspect e.Error, since success and failure raise the same event.
        /// </summary>
        private void OnSaveMFPDeviceCompleted(object state) {
            if ((this.SaveMFPDeviceCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // UserState identifies which save finished when several are in flight on this
                // client.
                this.SaveMFPDeviceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts with a null userState, so overlapping device saves then cannot be told apart by
        /// state.
        /// </summary>
        public void SaveMFPDeviceAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.Device settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveMFPDeviceAsync(session, settings, flags, null);
        }
        
        /// <summary>
        /// Uses the same three-step delegate setup as the other operations, here bound to the
        /// device save methods. InvokeAsync receives session, settings and flags in the order
        /// OnBeginSaveMFPDevice reads them.
        /// </summary>
        public void SaveMFPDeviceAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.Device settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            if ((this.onBeginSaveMFPDeviceDelegate == null)) {
                this.onBeginSaveMFPDeviceDelegate = new BeginOperationDelegate(this.OnBeginSaveMFPDevice);
            }
            if ((this.onEndSaveMFPDeviceDelegate == null)) {
                this.onEndSaveMFPDeviceDelegate = new EndOperationDelegate(this.OnEndSaveMFPDevice);
            }
            if ((this.onSaveMFPDeviceCompletedDelegate == null)) {
                this.onSaveMFPDeviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveMFPDeviceCompleted);
            }
            base.InvokeAsync(this.onBeginSaveMFPDeviceDelegate, new object[] {
                        session,
                        settings,
                        flags}, this.onEndSaveMFPDeviceDelegate, this.onSaveMFPDeviceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the device delete request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RalviVik.WAFServices.Clients.ISettingsService.BeginDeleteMFPDevices(DeleteMFPDevicesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteMFPDevices(request, callback, asyncState);
        }
        
        /// <summary>
        /// Addresses devices with an MFPDeviceQuery, the same type used for reading devices,
        /// together with DeleteFlags.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteMFPDevices(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPDeviceQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            DeleteMFPDevicesRequest inValue = new DeleteMFPDevicesRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((RalviVik.WAFServices.Clients.ISettingsService)(this)).BeginDeleteMFPDevices(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteMFPDevicesResponse RalviVik.WAFServices.Clients.ISettingsService.EndDeleteMFPDevices(System.IAsyncResult result) {
            // Service faults for the device delete are raised here.
            return base.Channel.EndDeleteMFPDevices(result);
        }
        
        /// <summary>
        /// Ends the call and discards the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeleteMFPDevices(System.IAsyncResult result) {
            ((RalviVik.WAFServices.Clients.ISettingsService)(this)).EndDeleteMFPDevices(result);
        }
        
        /// <summary>
        /// The indexes mirror the packing in DeleteMFPDevicesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteMFPDevices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPDeviceQuery query = ((RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPDeviceQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteMFPDevices(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Runs when the device delete completes and returns null because there is no result. An
        /// exception from EndDeleteMFPDevices goes on to InvokeAsync, which turns it into e.Error.
        /// </summary>
        private object[] OnEndDeleteMFPDevices(System.IAsyncResult result) {
            this.EndDeleteMFPDevices(result);
            return null;
        }
        
        /// <summary>
        /// Errors from the delete are visible only here and only when a handler is attached.
        /// </summary>
        private void OnDeleteMFPDevicesCompleted(object state) {
            if ((this.DeleteMFPDevicesCompleted != null)) {
                System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalviVik.WAFServices.Clients.ISettingsService>.InvokeAsyncCompletedEventArgs)(state));
                // Check e.Error and e.Cancelled before treating the devices as deleted.
                this.DeleteMFPDevicesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shortcut that passes a null userState.
        /// </summary>
        public void DeleteMFPDevicesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPDeviceQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.DeleteMFPDevicesAsync(session, query, flags, null);
        }
        
        /// <summary>
        /// Lazily binds the device-delete delegates, then queues the call; the outcome arrives
        /// through DeleteMFPDevicesCompleted.
        /// </summary>
        public void DeleteMFPDevicesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPDeviceQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState) {
            if ((this.onBeginDeleteMFPDevicesDelegate == null)) {
                this.onBeginDeleteMFPDevicesDelegate = new BeginOperationDelegate(this.OnBeginDeleteMFPDevices);
            }
            if ((this.onEndDeleteMFPDevicesDelegate == null)) {
                this.onEndDeleteMFPDevicesDelegate = new EndOperationDelegate(this.OnEndDeleteMFPDevices);
            }
            if ((this.onDeleteMFPDevicesCompletedDelegate == null)) {
                this.onDeleteMFPDevicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteMFPDevicesCompleted);
            }
            // The array order session, query, flags matches what OnBeginDeleteMFPDevices reads.
            base.InvokeAsync(this.onBeginDeleteMFPDevicesDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteMFPDevicesDelegate, this.onDeleteMFPDevicesCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the prepared message to the channel. this.Channel and base.Channel name the
        /// same inherited property, because nothing here overrides it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult ISettingsService.BeginSaveMFPInstanceSetting(SaveMFPInstanceSettingRequest request, AsyncCallback callback,
                                                                  object asyncState)
        {
            // Uses the short type names from the using directives, but does the same channel
            // forwarding as the members above.
            return this.Channel.BeginSaveMFPInstanceSetting(request, callback, asyncState);
        }

        /// <summary>
        /// Besides session, settings and flags, this request carries the webInstance Guid. The
        /// value is copied into the message exactly as given.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private IAsyncResult BeginSaveMFPInstanceSetting(
            ClientServiceSession session, 
            RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPInstanceSetting settings, 
            System.Guid webInstance, 
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, 
            System.AsyncCallback callback, object asyncState)
        {
            // Builds the request from four values, one more than the other save operations carry.
            SaveMFPInstanceSettingRequest inValue = new SaveMFPInstanceSettingRequest();
            inValue.session = session;
            inValue.settings = settings;
            inValue.webInstance = webInstance;
            inValue.flags = flags;
            // Goes through the explicit interface member, as the other private Begin overloads do.
            // The IAsyncResult it returns is needed for the later EndSaveMFPInstanceSetting call.
            return ((ISettingsService)(this)).BeginSaveMFPInstanceSetting(inValue, callback, asyncState);
        }

        /// <summary>
        /// Pairs with the Begin member above; the IAsyncResult passed in must be the one that
        /// member returned.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SaveMFPInstanceSettingResponse ISettingsService.EndSaveMFPInstanceSetting(IAsyncResult result)
        {
            // Rethrows any fault the service returned for the save.
            return this.Channel.EndSaveMFPInstanceSetting(result);
        }

        /// <summary>
        /// The response is discarded; the call is still needed to complete the operation and
        /// surface errors.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private void EndSaveMFPInstanceSetting(IAsyncResult result)
        {
            ((ISettingsService)(this)).EndSaveMFPInstanceSetting(result);
        }
    }
}
