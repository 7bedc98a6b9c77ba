namespace RalviVik.WAFServices.Clients {
    using System;
    using System.Net;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using RalviVik.WAFServices.DataContracts.WebBaskets;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ContentServiceClient : System.ServiceModel.ClientBase<IContentService>, IContentService {
        
        private BeginOperationDelegate onBeginDocumentsStoredDelegate;
        
        private EndOperationDelegate onEndDocumentsStoredDelegate;
        
        private System.Threading.SendOrPostCallback onDocumentsStoredCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetFreeSpaceDelegate;
        
        private EndOperationDelegate onEndGetFreeSpaceDelegate;
        
        private System.Threading.SendOrPostCallback onGetFreeSpaceCompletedDelegate;

        private BeginOperationDelegate onBeginGetUsedSpaceDelegate;

        private EndOperationDelegate onEndGetUsedSpaceDelegate;

        private System.Threading.SendOrPostCallback onGetUsedSpaceCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetBasketsInfoDelegate;
        
        private EndOperationDelegate onEndGetBasketsInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetBasketsInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSelectListDataDelegate;
        
        private EndOperationDelegate onEndGetSelectListDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetSelectListDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDocTypeSuggestionsDelegate;
        
        private EndOperationDelegate onEndGetDocTypeSuggestionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetDocTypeSuggestionsCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public ContentServiceClient() {
        }
        
        public ContentServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ContentServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ContentServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ContentServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<DocumentsStoredCompletedEventArgs> DocumentsStoredCompleted;
        
        public event System.EventHandler<GetFreeSpaceCompletedEventArgs> GetFreeSpaceCompleted;

        public event System.EventHandler<GetUsedSpaceCompletedEventArgs> GetUsedSpaceCompleted;

        public event System.EventHandler<GetBasketsInfoCompletedEventArgs> GetBasketsInfoCompleted;
        
        public event System.EventHandler<GetSelectListDataCompletedEventArgs> GetSelectListDataCompleted;
        
        public event System.EventHandler<GetDocTypeSuggestionsCompletedEventArgs> GetDocTypeSuggestionsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IContentService.BeginDocumentsStored(ClientServiceSession session, WebBasketQuery query, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDocumentsStored(session, query, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dictionary<Guid, long> IContentService.EndDocumentsStored(System.IAsyncResult result) {
            return base.Channel.EndDocumentsStored(result);
        }
        
        private System.IAsyncResult OnBeginDocumentsStored(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            WebBasketQuery query = ((WebBasketQuery)(inValues[1]));
            return ((IContentService)(this)).BeginDocumentsStored(session, query, callback, asyncState);
        }
        
        private object[] OnEndDocumentsStored(System.IAsyncResult result) {
            Dictionary<Guid, long> retVal = ((IContentService)(this)).EndDocumentsStored(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDocumentsStoredCompleted(object state) {
            if ((this.DocumentsStoredCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DocumentsStoredCompleted(this, new DocumentsStoredCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DocumentsStoredAsync(ClientServiceSession session, WebBasketQuery query) {
            this.DocumentsStoredAsync(session, query, null);
        }
        
        public void DocumentsStoredAsync(ClientServiceSession session, WebBasketQuery query, object userState) {
            if ((this.onBeginDocumentsStoredDelegate == null)) {
                this.onBeginDocumentsStoredDelegate = new BeginOperationDelegate(this.OnBeginDocumentsStored);
            }
            if ((this.onEndDocumentsStoredDelegate == null)) {
                this.onEndDocumentsStoredDelegate = new EndOperationDelegate(this.OnEndDocumentsStored);
            }
            if ((this.onDocumentsStoredCompletedDelegate == null)) {
                this.onDocumentsStoredCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDocumentsStoredCompleted);
            }
            base.InvokeAsync(this.onBeginDocumentsStoredDelegate, new object[] {
                        session,
                        query}, this.onEndDocumentsStoredDelegate, this.onDocumentsStoredCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IContentService.BeginGetFreeSpace(ClientServiceSession session, WebBasketQuery query, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFreeSpace(session, query, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dictionary<Guid, long> IContentService.EndGetFreeSpace(System.IAsyncResult result) {
            return base.Channel.EndGetFreeSpace(result);
        }
        
        private System.IAsyncResult OnBeginGetFreeSpace(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            WebBasketQuery query = ((WebBasketQuery)(inValues[1]));
            return ((IContentService)(this)).BeginGetFreeSpace(session, query, callback, asyncState);
        }
        
        private object[] OnEndGetFreeSpace(System.IAsyncResult result) {
            Dictionary<Guid, long> retVal = ((IContentService)(this)).EndGetFreeSpace(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFreeSpaceCompleted(object state) {
            if ((this.GetFreeSpaceCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFreeSpaceCompleted(this, new GetFreeSpaceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFreeSpaceAsync(ClientServiceSession session, WebBasketQuery query) {
            this.GetFreeSpaceAsync(session, query, null);
        }
        
        public void GetFreeSpaceAsync(ClientServiceSession session, WebBasketQuery query, object userState) {
            if ((this.onBeginGetFreeSpaceDelegate == null)) {
                this.onBeginGetFreeSpaceDelegate = new BeginOperationDelegate(this.OnBeginGetFreeSpace);
            }
            if ((this.onEndGetFreeSpaceDelegate == null)) {
                this.onEndGetFreeSpaceDelegate = new EndOperationDelegate(this.OnEndGetFreeSpace);
            }
            if ((this.onGetFreeSpaceCompletedDelegate == null)) {
                this.onGetFreeSpaceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFreeSpaceCompleted);
            }
            base.InvokeAsync(this.onBeginGetFreeSpaceDelegate, new object[] {
                        session,
                        query}, this.onEndGetFreeSpaceDelegate, this.onGetFreeSpaceCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IContentService.BeginGetUsedSpace(ClientServiceSession session, WebBasketQuery query, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUsedSpace(session, query, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dictionary<Guid, ulong> IContentService.EndGetUsedSpace(System.IAsyncResult result) {
            return base.Channel.EndGetUsedSpace(result);
        }

        private System.IAsyncResult OnBeginGetUsedSpace(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            WebBasketQuery query = ((WebBasketQuery)(inValues[1]));
            return ((IContentService)(this)).BeginGetUsedSpace(session, query, callback, asyncState);
        }

        private object[] OnEndGetUsedSpace(System.IAsyncResult result) {
            Dictionary<Guid, ulong> retVal = ((IContentService)(this)).EndGetUsedSpace(result);
            return new object[] {
                retVal
            };
        }

        private void OnGetUsedSpaceCompleted(object state) {
            if ((this.GetUsedSpaceCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUsedSpaceCompleted(this, new GetUsedSpaceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetUsedSpaceAsync(ClientServiceSession session, WebBasketQuery query) {
            this.GetUsedSpaceAsync(session, query, null);
        }

        public void GetUsedSpaceAsync(ClientServiceSession session, WebBasketQuery query, object userState) {
            if ((this.onBeginGetUsedSpaceDelegate == null)) {
                this.onBeginGetUsedSpaceDelegate = new BeginOperationDelegate(this.OnBeginGetUsedSpace);
            }
            if ((this.onEndGetUsedSpaceDelegate == null)) {
                this.onEndGetUsedSpaceDelegate = new EndOperationDelegate(this.OnEndGetUsedSpace);
            }
            if ((this.onGetUsedSpaceCompletedDelegate == null)) {
                this.onGetUsedSpaceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUsedSpaceCompleted);
            }
            base.InvokeAsync(this.onBeginGetUsedSpaceDelegate, new object[] {
                session,
                query}, this.onEndGetUsedSpaceDelegate, this.onGetUsedSpaceCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IContentService.BeginGetBasketsInfo(ClientServiceSession session, WebBasketLocationQuery query, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBasketsInfo(session, query, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObservableCollection<WebBasketInfo> IContentService.EndGetBasketsInfo(System.IAsyncResult result) {
            return base.Channel.EndGetBasketsInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetBasketsInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            WebBasketLocationQuery query = ((WebBasketLocationQuery)(inValues[1]));
            return ((IContentService)(this)).BeginGetBasketsInfo(session, query, callback, asyncState);
        }
        
        private object[] OnEndGetBasketsInfo(System.IAsyncResult result) {
            ObservableCollection<WebBasketInfo> retVal = ((IContentService)(this)).EndGetBasketsInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetBasketsInfoCompleted(object state) {
            if ((this.GetBasketsInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetBasketsInfoCompleted(this, new GetBasketsInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetBasketsInfoAsync(ClientServiceSession session, WebBasketLocationQuery query) {
            this.GetBasketsInfoAsync(session, query, null);
        }
        
        public void GetBasketsInfoAsync(ClientServiceSession session, WebBasketLocationQuery query, object userState) {
            if ((this.onBeginGetBasketsInfoDelegate == null)) {
                this.onBeginGetBasketsInfoDelegate = new BeginOperationDelegate(this.OnBeginGetBasketsInfo);
            }
            if ((this.onEndGetBasketsInfoDelegate == null)) {
                this.onEndGetBasketsInfoDelegate = new EndOperationDelegate(this.OnEndGetBasketsInfo);
            }
            if ((this.onGetBasketsInfoCompletedDelegate == null)) {
                this.onGetBasketsInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBasketsInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetBasketsInfoDelegate, new object[] {
                        session,
                        query}, this.onEndGetBasketsInfoDelegate, this.onGetBasketsInfoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IContentService.BeginGetSelectListData(ClientServiceSession session, Guid fileCabinet, Guid field, string startsWithCondition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSelectListData(session, fileCabinet, field, startsWithCondition, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObservableCollection<string> IContentService.EndGetSelectListData(System.IAsyncResult result) {
            return base.Channel.EndGetSelectListData(result);
        }
        
        private System.IAsyncResult OnBeginGetSelectListData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            Guid fileCabinet = ((Guid)(inValues[1]));
            Guid field = ((Guid)(inValues[2]));
            string startsWithCondition = ((string)(inValues[3]));
            return ((IContentService)(this)).BeginGetSelectListData(session, fileCabinet, field, startsWithCondition, callback, asyncState);
        }
        
        private object[] OnEndGetSelectListData(System.IAsyncResult result) {
            ObservableCollection<string> retVal = ((IContentService)(this)).EndGetSelectListData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSelectListDataCompleted(object state) {
            if ((this.GetSelectListDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSelectListDataCompleted(this, new GetSelectListDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSelectListDataAsync(ClientServiceSession session, Guid fileCabinet, Guid field, string startsWithCondition) {
            this.GetSelectListDataAsync(session, fileCabinet, field, startsWithCondition, null);
        }
        
        public void GetSelectListDataAsync(ClientServiceSession session, Guid fileCabinet, Guid field, string startsWithCondition, object userState) {
            if ((this.onBeginGetSelectListDataDelegate == null)) {
                this.onBeginGetSelectListDataDelegate = new BeginOperationDelegate(this.OnBeginGetSelectListData);
            }
            if ((this.onEndGetSelectListDataDelegate == null)) {
                this.onEndGetSelectListDataDelegate = new EndOperationDelegate(this.OnEndGetSelectListData);
            }
            if ((this.onGetSelectListDataCompletedDelegate == null)) {
                this.onGetSelectListDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSelectListDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetSelectListDataDelegate, new object[] {
                        session,
                        fileCabinet,
                        field,
                        startsWithCondition}, this.onEndGetSelectListDataDelegate, this.onGetSelectListDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IContentService.BeginGetDocTypeSuggestions(ClientServiceSession session, string cultureName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDocTypeSuggestions(session, cultureName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObservableCollection<TupleOfstringstring> IContentService.EndGetDocTypeSuggestions(System.IAsyncResult result) {
            return base.Channel.EndGetDocTypeSuggestions(result);
        }
        
        private System.IAsyncResult OnBeginGetDocTypeSuggestions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            string cultureName = ((string)(inValues[1]));
            return ((IContentService)(this)).BeginGetDocTypeSuggestions(session, cultureName, callback, asyncState);
        }
        
        private object[] OnEndGetDocTypeSuggestions(System.IAsyncResult result) {
            ObservableCollection<TupleOfstringstring> retVal = ((IContentService)(this)).EndGetDocTypeSuggestions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDocTypeSuggestionsCompleted(object state) {
            if ((this.GetDocTypeSuggestionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDocTypeSuggestionsCompleted(this, new GetDocTypeSuggestionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDocTypeSuggestionsAsync(ClientServiceSession session, string cultureName) {
            this.GetDocTypeSuggestionsAsync(session, cultureName, null);
        }
        
        public void GetDocTypeSuggestionsAsync(ClientServiceSession session, string cultureName, object userState) {
            if ((this.onBeginGetDocTypeSuggestionsDelegate == null)) {
                this.onBeginGetDocTypeSuggestionsDelegate = new BeginOperationDelegate(this.OnBeginGetDocTypeSuggestions);
            }
            if ((this.onEndGetDocTypeSuggestionsDelegate == null)) {
                this.onEndGetDocTypeSuggestionsDelegate = new EndOperationDelegate(this.OnEndGetDocTypeSuggestions);
            }
            if ((this.onGetDocTypeSuggestionsCompletedDelegate == null)) {
                this.onGetDocTypeSuggestionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDocTypeSuggestionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetDocTypeSuggestionsDelegate, new object[] {
                        session,
                        cultureName}, this.onEndGetDocTypeSuggestionsDelegate, this.onGetDocTypeSuggestionsCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IContentService CreateChannel() {
            return new ContentServiceClientChannel(this);
        }
        
        private class ContentServiceClientChannel : System.ServiceModel.ClientBase<IContentService>.ChannelBase<IContentService>, IContentService {
            
            public ContentServiceClientChannel(System.ServiceModel.ClientBase<IContentService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginDocumentsStored(ClientServiceSession session, WebBasketQuery query, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = session;
                _args[1] = query;
                System.IAsyncResult _result = base.BeginInvoke("DocumentsStored", _args, callback, asyncState);
                return _result;
            }
            
            public Dictionary<Guid, long> EndDocumentsStored(System.IAsyncResult result) {
                object[] _args = new object[0];
                Dictionary<Guid, long> _result = ((Dictionary<Guid, long>)(base.EndInvoke("DocumentsStored", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetFreeSpace(ClientServiceSession session, WebBasketQuery query, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = session;
                _args[1] = query;
                System.IAsyncResult _result = base.BeginInvoke("GetFreeSpace", _args, callback, asyncState);
                return _result;
            }
            
            public Dictionary<Guid, long> EndGetFreeSpace(System.IAsyncResult result) {
                object[] _args = new object[0];
                Dictionary<Guid, long> _result = ((Dictionary<Guid, long>)(base.EndInvoke("GetFreeSpace", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGetUsedSpace(ClientServiceSession session, WebBasketQuery query, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = session;
                _args[1] = query;
                System.IAsyncResult _result = base.BeginInvoke("GetUsedSpace", _args, callback, asyncState);
                return _result;
            }

            public Dictionary<Guid, ulong> EndGetUsedSpace(System.IAsyncResult result) {
                object[] _args = new object[0];
                Dictionary<Guid, ulong> _result = ((Dictionary<Guid, ulong>)(base.EndInvoke("GetUsedSpace", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetBasketsInfo(ClientServiceSession session, WebBasketLocationQuery query, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = session;
                _args[1] = query;
                System.IAsyncResult _result = base.BeginInvoke("GetBasketsInfo", _args, callback, asyncState);
                return _result;
            }
            
            public ObservableCollection<WebBasketInfo> EndGetBasketsInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                ObservableCollection<WebBasketInfo> _result = ((ObservableCollection<WebBasketInfo>)(base.EndInvoke("GetBasketsInfo", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetSelectListData(ClientServiceSession session, Guid fileCabinet, Guid field, string startsWithCondition, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = session;
                _args[1] = fileCabinet;
                _args[2] = field;
                _args[3] = startsWithCondition;
                System.IAsyncResult _result = base.BeginInvoke("GetSelectListData", _args, callback, asyncState);
                return _result;
            }
            
            public ObservableCollection<string> EndGetSelectListData(System.IAsyncResult result) {
                object[] _args = new object[0];
                ObservableCollection<string> _result = ((ObservableCollection<string>)(base.EndInvoke("GetSelectListData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDocTypeSuggestions(ClientServiceSession session, string cultureName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = session;
                _args[1] = cultureName;
                System.IAsyncResult _result = base.BeginInvoke("GetDocTypeSuggestions", _args, callback, asyncState);
                return _result;
            }
            
            public ObservableCollection<TupleOfstringstring> EndGetDocTypeSuggestions(System.IAsyncResult result) {
                object[] _args = new object[0];
                ObservableCollection<TupleOfstringstring> _result = ((ObservableCollection<TupleOfstringstring>)(base.EndInvoke("GetDocTypeSuggestions", _args, result)));
                return _result;
            }
        }
    }
}
