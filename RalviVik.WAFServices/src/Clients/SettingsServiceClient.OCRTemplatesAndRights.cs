namespace RalviVik.WAFServices.Clients {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    using System.ServiceModel;
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {
        
        /// <summary>
        /// The four slots follow the order SaveMFPInstanceSettingAsync packs them: session,
        /// settings, webInstance, flags. webInstance was boxed as a Guid and must be unboxed as
        /// exactly System.Guid. A null or a differently typed value in slot 2 throws here, and
        /// ClientBase reports that exception through e.Error.
        /// </summary>
        private System.IAsyncResult OnBeginSaveMFPInstanceSetting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPInstanceSetting settings = ((RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPInstanceSetting)(inValues[1]));
            System.Guid webInstance = ((System.Guid)(inValues[2]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[3]));
            return this.BeginSaveMFPInstanceSetting(session, settings, webInstance, flags, callback, asyncState);
        }
        
        /// <summary>
        /// The operation has no return value, so Results is null. Calling End still matters: it
        /// completes the call and rethrows any fault, which is how the fault reaches the handler's
        /// Error.
        /// </summary>
        private object[] OnEndSaveMFPInstanceSetting(System.IAsyncResult result) {
            this.EndSaveMFPInstanceSetting(result);
            return null;
        }
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs because there is no result to carry; only Error,
        /// Cancelled and UserState reach the handler.
        /// </summary>
        private void OnSaveMFPInstanceSettingCompleted(object state) {
            if ((this.SaveMFPInstanceSettingCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveMFPInstanceSettingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SaveMFPInstanceSettingAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPInstanceSetting settings, System.Guid webInstance, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveMFPInstanceSettingAsync(session, settings, webInstance, flags, null);
        }
        
        /// <remarks/>
        public void SaveMFPInstanceSettingAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPInstanceSetting settings, System.Guid webInstance, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            // The delegates are built once per client instance and reused by later calls.
            if ((this.onBeginSaveMFPInstanceSettingDelegate == null)) {
                this.onBeginSaveMFPInstanceSettingDelegate = new BeginOperationDelegate(this.OnBeginSaveMFPInstanceSetting);
            }
            if ((this.onEndSaveMFPInstanceSettingDelegate == null)) {
                this.onEndSaveMFPInstanceSettingDelegate = new EndOperationDelegate(this.OnEndSaveMFPInstanceSetting);
            }
            if ((this.onSaveMFPInstanceSettingCompletedDelegate == null)) {
                this.onSaveMFPInstanceSettingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveMFPInstanceSettingCompleted);
            }
            // The array order here must match the casts in OnBeginSaveMFPInstanceSetting. The Guid
            // and the flags value are boxed on the way in.
            base.InvokeAsync(this.onBeginSaveMFPInstanceSettingDelegate, new object[] {
                        session,
                        settings,
                        webInstance,
                        flags}, this.onEndSaveMFPInstanceSettingDelegate, this.onSaveMFPInstanceSettingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Like every explicit member in this class, this only forwards the request message to the
        /// channel proxy.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginDeleteMFPInstanceSettings(DeleteMFPInstanceSettingsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteMFPInstanceSettings(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs session, query and flags into a DeleteMFPInstanceSettingsRequest. The query
        /// selects which instance settings are removed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteMFPInstanceSettings(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPInstanceSettingQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            DeleteMFPInstanceSettingsRequest inValue = new DeleteMFPInstanceSettingsRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginDeleteMFPInstanceSettings(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        DeleteMFPInstanceSettingsResponse ISettingsService.EndDeleteMFPInstanceSettings(System.IAsyncResult result) {
            return base.Channel.EndDeleteMFPInstanceSettings(result);
        }
        
        /// <summary>
        /// Discards the response message. The call is still needed, because End is what completes
        /// the operation and lets a fault propagate.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private void EndDeleteMFPInstanceSettings(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndDeleteMFPInstanceSettings(result);
        }
        
        /// <summary>
        /// The order must be session, query, flags, matching DeleteMFPInstanceSettingsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteMFPInstanceSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPInstanceSettingQuery query = ((RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPInstanceSettingQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteMFPInstanceSettings(session, query, flags, callback, asyncState);
        }
        
        /// <summary>
        /// There is nothing to return, so the completion handler never reads Results for this call.
        /// </summary>
        private object[] OnEndDeleteMFPInstanceSettings(System.IAsyncResult result) {
            this.EndDeleteMFPInstanceSettings(result);
            return null;
        }
        
        private void OnDeleteMFPInstanceSettingsCompleted(object state) {
            if ((this.DeleteMFPInstanceSettingsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteMFPInstanceSettingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DeleteMFPInstanceSettingsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPInstanceSettingQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.DeleteMFPInstanceSettingsAsync(session, query, flags, null);
        }
        
        /// <remarks/>
        public void DeleteMFPInstanceSettingsAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPInstanceSettingQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState) {
            if ((this.onBeginDeleteMFPInstanceSettingsDelegate == null)) {
                this.onBeginDeleteMFPInstanceSettingsDelegate = new BeginOperationDelegate(this.OnBeginDeleteMFPInstanceSettings);
            }
            if ((this.onEndDeleteMFPInstanceSettingsDelegate == null)) {
                this.onEndDeleteMFPInstanceSettingsDelegate = new EndOperationDelegate(this.OnEndDeleteMFPInstanceSettings);
            }
            if ((this.onDeleteMFPInstanceSettingsCompletedDelegate == null)) {
                this.onDeleteMFPInstanceSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteMFPInstanceSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteMFPInstanceSettingsDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteMFPInstanceSettingsDelegate, this.onDeleteMFPInstanceSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the header query to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetOCRHeaders(GetOCRHeadersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOCRHeaders(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetOCRHeaders(ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRQuery query, System.AsyncCallback callback, object asyncState) {
            GetOCRHeadersRequest inValue = new GetOCRHeadersRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetOCRHeaders(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetOCRHeadersResponse ISettingsService.EndGetOCRHeaders(System.IAsyncResult result) {
            return base.Channel.EndGetOCRHeaders(result);
        }
        
        /// <summary>
        /// Returns GetOCRHeadersResult exactly as received. Nothing here replaces a null result
        /// with an empty collection.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private ObservableCollection<RalviVik.WAFServices.DataContracts.OCR.OCRConfigHeader> EndGetOCRHeaders(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetOCRHeadersResponse retVal = ((ISettingsService)(this)).EndGetOCRHeaders(result);
            return retVal.GetOCRHeadersResult;
        }
        
        /// <summary>
        /// The order must be session, then query, matching GetOCRHeadersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetOCRHeaders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.OCR.OCRQuery query = ((RalviVik.WAFServices.DataContracts.OCR.OCRQuery)(inValues[1]));
            return this.BeginGetOCRHeaders(session, query, callback, asyncState);
        }
        
        /// <summary>
        /// The collection is the single element of e.Results.
        /// </summary>
        private object[] OnEndGetOCRHeaders(System.IAsyncResult result) {
            ObservableCollection<RalviVik.WAFServices.DataContracts.OCR.OCRConfigHeader> retVal = this.EndGetOCRHeaders(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOCRHeadersCompleted(object state) {
            if ((this.GetOCRHeadersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetOCRHeadersCompleted(this, new GetOCRHeadersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetOCRHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRQuery query) {
            this.GetOCRHeadersAsync(session, query, null);
        }
        
        /// <remarks/>
        public void GetOCRHeadersAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRQuery query, object userState) {
            if ((this.onBeginGetOCRHeadersDelegate == null)) {
                this.onBeginGetOCRHeadersDelegate = new BeginOperationDelegate(this.OnBeginGetOCRHeaders);
            }
            if ((this.onEndGetOCRHeadersDelegate == null)) {
                this.onEndGetOCRHeadersDelegate = new EndOperationDelegate(this.OnEndGetOCRHeaders);
            }
            if ((this.onGetOCRHeadersCompletedDelegate == null)) {
                this.onGetOCRHeadersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOCRHeadersCompleted);
            }
            base.InvokeAsync(this.onBeginGetOCRHeadersDelegate, new object[] {
                        session,
                        query}, this.onEndGetOCRHeadersDelegate, this.onGetOCRHeadersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the template query to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginGetOCRTemplates(GetOCRTemplatesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOCRTemplates(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetOCRTemplates(ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRQuery query, System.AsyncCallback callback, object asyncState) {
            GetOCRTemplatesRequest inValue = new GetOCRTemplatesRequest();
            inValue.session = session;
            inValue.query = query;
            return ((ISettingsService)(this)).BeginGetOCRTemplates(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetOCRTemplatesResponse ISettingsService.EndGetOCRTemplates(System.IAsyncResult result) {
            return base.Channel.EndGetOCRTemplates(result);
        }
        
        /// <summary>
        /// Same as EndGetOCRHeaders, but the items are full OCRConfig objects rather than
        /// OCRConfigHeader.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private ObservableCollection<RalviVik.WAFServices.DataContracts.OCR.OCRConfig> EndGetOCRTemplates(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.GetOCRTemplatesResponse retVal = ((ISettingsService)(this)).EndGetOCRTemplates(result);
            return retVal.GetOCRTemplatesResult;
        }
        
        /// <summary>
        /// The order must be session, then query, matching GetOCRTemplatesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetOCRTemplates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.OCR.OCRQuery query = ((RalviVik.WAFServices.DataContracts.OCR.OCRQuery)(inValues[1]));
            return this.BeginGetOCRTemplates(session, query, callback, asyncState);
        }
        
        private object[] OnEndGetOCRTemplates(System.IAsyncResult result) {
            ObservableCollection<RalviVik.WAFServices.DataContracts.OCR.OCRConfig> retVal = this.EndGetOCRTemplates(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOCRTemplatesCompleted(object state) {
            if ((this.GetOCRTemplatesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetOCRTemplatesCompleted(this, new GetOCRTemplatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetOCRTemplatesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRQuery query) {
            this.GetOCRTemplatesAsync(session, query, null);
        }
        
        /// <remarks/>
        public void GetOCRTemplatesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRQuery query, object userState) {
            if ((this.onBeginGetOCRTemplatesDelegate == null)) {
                this.onBeginGetOCRTemplatesDelegate = new BeginOperationDelegate(this.OnBeginGetOCRTemplates);
            }
            if ((this.onEndGetOCRTemplatesDelegate == null)) {
                this.onEndGetOCRTemplatesDelegate = new EndOperationDelegate(this.OnEndGetOCRTemplates);
            }
            if ((this.onGetOCRTemplatesCompletedDelegate == null)) {
                this.onGetOCRTemplatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOCRTemplatesCompleted);
            }
            base.InvokeAsync(this.onBeginGetOCRTemplatesDelegate, new object[] {
                        session,
                        query}, this.onEndGetOCRTemplatesDelegate, this.onGetOCRTemplatesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginSaveOCRTemplate(SaveOCRTemplateRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveOCRTemplate(request, callback, asyncState);
        }
        
        /// <summary>
        /// Sends one setting per call, together with the session and the save flags.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveOCRTemplate(ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRConfig setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, System.AsyncCallback callback, object asyncState) {
            SaveOCRTemplateRequest inValue = new SaveOCRTemplateRequest();
            inValue.session = session;
            inValue.setting = setting;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginSaveOCRTemplate(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SaveOCRTemplateResponse ISettingsService.EndSaveOCRTemplate(System.IAsyncResult result) {
            return base.Channel.EndSaveOCRTemplate(result);
        }
        
        /// <summary>
        /// The response is dropped, but the call is still required to complete the operation and
        /// surface any fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private void EndSaveOCRTemplate(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndSaveOCRTemplate(result);
        }
        
        /// <summary>
        /// The order must be session, setting, flags, as packed by SaveOCRTemplateAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSaveOCRTemplate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.OCR.OCRConfig setting = ((RalviVik.WAFServices.DataContracts.OCR.OCRConfig)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags)(inValues[2]));
            return this.BeginSaveOCRTemplate(session, setting, flags, callback, asyncState);
        }
        
        /// <summary>
        /// Results is null because the save returns nothing.
        /// </summary>
        private object[] OnEndSaveOCRTemplate(System.IAsyncResult result) {
            this.EndSaveOCRTemplate(result);
            return null;
        }
        
        private void OnSaveOCRTemplateCompleted(object state) {
            if ((this.SaveOCRTemplateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveOCRTemplateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SaveOCRTemplateAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRConfig setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.SaveOCRTemplateAsync(session, setting, flags, null);
        }
        
        /// <remarks/>
        public void SaveOCRTemplateAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRConfig setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags, object userState) {
            if ((this.onBeginSaveOCRTemplateDelegate == null)) {
                this.onBeginSaveOCRTemplateDelegate = new BeginOperationDelegate(this.OnBeginSaveOCRTemplate);
            }
            if ((this.onEndSaveOCRTemplateDelegate == null)) {
                this.onEndSaveOCRTemplateDelegate = new EndOperationDelegate(this.OnEndSaveOCRTemplate);
            }
            if ((this.onSaveOCRTemplateCompletedDelegate == null)) {
                this.onSaveOCRTemplateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveOCRTemplateCompleted);
            }
            base.InvokeAsync(this.onBeginSaveOCRTemplateDelegate, new object[] {
                        session,
                        setting,
                        flags}, this.onEndSaveOCRTemplateDelegate, this.onSaveOCRTemplateCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginDeleteOCRTemplates(DeleteOCRTemplatesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteOCRTemplates(request, callback, asyncState);
        }
        
        /// <summary>
        /// Removes every template the query matches, using the given delete flags.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteOCRTemplates(ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, System.AsyncCallback callback, object asyncState) {
            DeleteOCRTemplatesRequest inValue = new DeleteOCRTemplatesRequest();
            inValue.session = session;
            inValue.query = query;
            inValue.flags = flags;
            return ((ISettingsService)(this)).BeginDeleteOCRTemplates(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        DeleteOCRTemplatesResponse ISettingsService.EndDeleteOCRTemplates(System.IAsyncResult result) {
            return base.Channel.EndDeleteOCRTemplates(result);
        }
        
        /// <summary>
        /// As with the other void operations, this ends the call only so that faults propagate.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private void EndDeleteOCRTemplates(System.IAsyncResult result) {
            ((ISettingsService)(this)).EndDeleteOCRTemplates(result);
        }
        
        /// <summary>
        /// The order must be session, query, flags, matching DeleteOCRTemplatesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteOCRTemplates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.OCR.OCRQuery query = ((RalviVik.WAFServices.DataContracts.OCR.OCRQuery)(inValues[1]));
            RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags = ((RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags)(inValues[2]));
            return this.BeginDeleteOCRTemplates(session, query, flags, callback, asyncState);
        }
        
        private object[] OnEndDeleteOCRTemplates(System.IAsyncResult result) {
            this.EndDeleteOCRTemplates(result);
            return null;
        }
        
        private void OnDeleteOCRTemplatesCompleted(object state) {
            if ((this.DeleteOCRTemplatesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteOCRTemplatesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DeleteOCRTemplatesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.DeleteOCRTemplatesAsync(session, query, flags, null);
        }
        
        /// <remarks/>
        public void DeleteOCRTemplatesAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags, object userState) {
            if ((this.onBeginDeleteOCRTemplatesDelegate == null)) {
                this.onBeginDeleteOCRTemplatesDelegate = new BeginOperationDelegate(this.OnBeginDeleteOCRTemplates);
            }
            if ((this.onEndDeleteOCRTemplatesDelegate == null)) {
                this.onEndDeleteOCRTemplatesDelegate = new EndOperationDelegate(this.OnEndDeleteOCRTemplates);
            }
            if ((this.onDeleteOCRTemplatesCompletedDelegate == null)) {
                this.onDeleteOCRTemplatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteOCRTemplatesCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteOCRTemplatesDelegate, new object[] {
                        session,
                        query,
                        flags}, this.onEndDeleteOCRTemplatesDelegate, this.onDeleteOCRTemplatesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginHasRight(HasRightRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHasRight(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginHasRight(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Common.DWFunctionalRights right, System.AsyncCallback callback, object asyncState) {
            HasRightRequest inValue = new HasRightRequest();
            inValue.session = session;
            inValue.right = right;
            return ((ISettingsService)(this)).BeginHasRight(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        HasRightResponse ISettingsService.EndHasRight(System.IAsyncResult result) {
            return base.Channel.EndHasRight(result);
        }
        
        /// <summary>
        /// The bool comes only from the service's answer. A failed call never yields false; on the
        /// asynchronous path it shows up as e.Error instead.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private bool EndHasRight(System.IAsyncResult result) {
            RalviVik.WAFServices.Clients.HasRightResponse retVal = ((ISettingsService)(this)).EndHasRight(result);
            return retVal.HasRightResult;
        }
        
        /// <summary>
        /// The order must be session, then right, as HasRightAsync packs them. The right is unboxed
        /// to its exact enum type.
        /// </summary>
        private System.IAsyncResult OnBeginHasRight(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            RalviVik.WAFServices.DataContracts.Common.DWFunctionalRights right = ((RalviVik.WAFServices.DataContracts.Common.DWFunctionalRights)(inValues[1]));
            return this.BeginHasRight(session, right, callback, asyncState);
        }
        
        /// <summary>
        /// The bool is boxed into the single element of e.Results that HasRightCompletedEventArgs
        /// receives.
        /// </summary>
        private object[] OnEndHasRight(System.IAsyncResult result) {
            bool retVal = this.EndHasRight(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// If nothing is subscribed, the answer and any error are dropped.
        /// </summary>
        private void OnHasRightCompleted(object state) {
            if ((this.HasRightCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.HasRightCompleted(this, new HasRightCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void HasRightAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Common.DWFunctionalRights right) {
            this.HasRightAsync(session, right, null);
        }
        
        /// <remarks/>
        public void HasRightAsync(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Common.DWFunctionalRights right, object userState) {
            if ((this.onBeginHasRightDelegate == null)) {
                this.onBeginHasRightDelegate = new BeginOperationDelegate(this.OnBeginHasRight);
            }
            if ((this.onEndHasRightDelegate == null)) {
                this.onEndHasRightDelegate = new EndOperationDelegate(this.OnEndHasRight);
            }
            if ((this.onHasRightCompletedDelegate == null)) {
                this.onHasRightCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHasRightCompleted);
            }
            base.InvokeAsync(this.onBeginHasRightDelegate, new object[] {
                        session,
                        right}, this.onEndHasRightDelegate, this.onHasRightCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ISettingsService.BeginHasLicenseInstalled(HasLicenseInstalledRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHasLicenseInstalled(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the session and the product enum into a HasLicenseInstalledRequest before handing
        /// it to the explicit interface member through the cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginHasLicenseInstalled(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Common.DWProductTypes product, System.AsyncCallback callback, object asyncState) {
            HasLicenseInstalledRequest inValue = new HasLicenseInstalledRequest();
            inValue.session = session;
            inValue.product = product;
            return ((ISettingsService)(this)).BeginHasLicenseInstalled(inValue, callback, asyncState);
        }
    }
}
