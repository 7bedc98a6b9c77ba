namespace RalviVik.WAFServices.Clients {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WorkflowServiceClient : System.ServiceModel.ClientBase<IWorkflowService>, IWorkflowService {
        
        private System.ServiceModel.ClientBase<IWorkflowService>.BeginOperationDelegate onBeginStartWorkflowDelegate;
        
        private System.ServiceModel.ClientBase<IWorkflowService>.EndOperationDelegate onEndStartWorkflowDelegate;
        
        private System.Threading.SendOrPostCallback onStartWorkflowCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IWorkflowService>.BeginOperationDelegate onBeginStopWorkflowDelegate;
        
        private System.ServiceModel.ClientBase<IWorkflowService>.EndOperationDelegate onEndStopWorkflowDelegate;
        
        private System.Threading.SendOrPostCallback onStopWorkflowCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IWorkflowService>.BeginOperationDelegate onBeginRunOnceDelegate;
        
        private System.ServiceModel.ClientBase<IWorkflowService>.EndOperationDelegate onEndRunOnceDelegate;
        
        private System.Threading.SendOrPostCallback onRunOnceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IWorkflowService>.BeginOperationDelegate onBeginGetWFStatusDelegate;
        
        private System.ServiceModel.ClientBase<IWorkflowService>.EndOperationDelegate onEndGetWFStatusDelegate;
        
        private System.Threading.SendOrPostCallback onGetWFStatusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IWorkflowService>.BeginOperationDelegate onBeginGetFirstAccessibleWFServerGuidDelegate;
        
        private System.ServiceModel.ClientBase<IWorkflowService>.EndOperationDelegate onEndGetFirstAccessibleWFServerGuidDelegate;
        
        private System.Threading.SendOrPostCallback onGetFirstAccessibleWFServerGuidCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IWorkflowService>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<IWorkflowService>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IWorkflowService>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<IWorkflowService>.EndOperationDelegate onEndCloseDelegate;

        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public WorkflowServiceClient() {
        }
        
        public WorkflowServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WorkflowServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WorkflowServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WorkflowServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an" +
                            " HttpCookieContainerBindingElement.");
                }
            }
        }

        public event System.EventHandler<StartWorkflowCompletedEventArgs> StartWorkflowCompleted;
        
        public event System.EventHandler<StopWorkflowCompletedEventArgs> StopWorkflowCompleted;
        
        public event System.EventHandler<RunOnceCompletedEventArgs> RunOnceCompleted;
        
        public event System.EventHandler<GetWFStatusCompletedEventArgs> GetWFStatusCompleted;
        
        public event System.EventHandler<GetFirstAccessibleWFServerGuidCompletedEventArgs> GetFirstAccessibleWFServerGuidCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IWorkflowService.BeginStartWorkflow(ClientServiceSession session, System.Guid wfGuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartWorkflow(session, wfGuid, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IWorkflowService.EndStartWorkflow(System.IAsyncResult result) {
            return base.Channel.EndStartWorkflow(result);
        }
        
        private System.IAsyncResult OnBeginStartWorkflow(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            System.Guid wfGuid = ((System.Guid)(inValues[1]));
            return ((IWorkflowService)(this)).BeginStartWorkflow(session, wfGuid, callback, asyncState);
        }
        
        private object[] OnEndStartWorkflow(System.IAsyncResult result) {
            bool retVal = ((IWorkflowService)(this)).EndStartWorkflow(result);
            return new object[] {
                    retVal};
        }
        
        private void OnStartWorkflowCompleted(object state) {
            if ((this.StartWorkflowCompleted != null)) {
                System.ServiceModel.ClientBase<IWorkflowService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IWorkflowService>.InvokeAsyncCompletedEventArgs)(state));
                this.StartWorkflowCompleted(this, new StartWorkflowCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StartWorkflowAsync(ClientServiceSession session, System.Guid wfGuid) {
            this.StartWorkflowAsync(session, wfGuid, null);
        }
        
        public void StartWorkflowAsync(ClientServiceSession session, System.Guid wfGuid, object userState) {
            if ((this.onBeginStartWorkflowDelegate == null)) {
                this.onBeginStartWorkflowDelegate = new System.ServiceModel.ClientBase<IWorkflowService>.BeginOperationDelegate(this.OnBeginStartWorkflow);
            }
            if ((this.onEndStartWorkflowDelegate == null)) {
                this.onEndStartWorkflowDelegate = new System.ServiceModel.ClientBase<IWorkflowService>.EndOperationDelegate(this.OnEndStartWorkflow);
            }
            if ((this.onStartWorkflowCompletedDelegate == null)) {
                this.onStartWorkflowCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartWorkflowCompleted);
            }
            base.InvokeAsync(this.onBeginStartWorkflowDelegate, new object[] {
                        session,
                        wfGuid}, this.onEndStartWorkflowDelegate, this.onStartWorkflowCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IWorkflowService.BeginStopWorkflow(ClientServiceSession session, System.Guid wfGuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStopWorkflow(session, wfGuid, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IWorkflowService.EndStopWorkflow(System.IAsyncResult result) {
            return base.Channel.EndStopWorkflow(result);
        }
        
        private System.IAsyncResult OnBeginStopWorkflow(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            System.Guid wfGuid = ((System.Guid)(inValues[1]));
            return ((IWorkflowService)(this)).BeginStopWorkflow(session, wfGuid, callback, asyncState);
        }
        
        private object[] OnEndStopWorkflow(System.IAsyncResult result) {
            bool retVal = ((IWorkflowService)(this)).EndStopWorkflow(result);
            return new object[] {
                    retVal};
        }
        
        private void OnStopWorkflowCompleted(object state) {
            if ((this.StopWorkflowCompleted != null)) {
                System.ServiceModel.ClientBase<IWorkflowService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IWorkflowService>.InvokeAsyncCompletedEventArgs)(state));
                this.StopWorkflowCompleted(this, new StopWorkflowCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StopWorkflowAsync(ClientServiceSession session, System.Guid wfGuid) {
            this.StopWorkflowAsync(session, wfGuid, null);
        }
        
        public void StopWorkflowAsync(ClientServiceSession session, System.Guid wfGuid, object userState) {
            if ((this.onBeginStopWorkflowDelegate == null)) {
                this.onBeginStopWorkflowDelegate = new System.ServiceModel.ClientBase<IWorkflowService>.BeginOperationDelegate(this.OnBeginStopWorkflow);
            }
            if ((this.onEndStopWorkflowDelegate == null)) {
                this.onEndStopWorkflowDelegate = new System.ServiceModel.ClientBase<IWorkflowService>.EndOperationDelegate(this.OnEndStopWorkflow);
            }
            if ((this.onStopWorkflowCompletedDelegate == null)) {
                this.onStopWorkflowCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopWorkflowCompleted);
            }
            base.InvokeAsync(this.onBeginStopWorkflowDelegate, new object[] {
                        session,
                        wfGuid}, this.onEndStopWorkflowDelegate, this.onStopWorkflowCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IWorkflowService.BeginRunOnce(ClientServiceSession session, System.Guid wfGuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRunOnce(session, wfGuid, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IWorkflowService.EndRunOnce(System.IAsyncResult result) {
            return base.Channel.EndRunOnce(result);
        }
        
        private System.IAsyncResult OnBeginRunOnce(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            System.Guid wfGuid = ((System.Guid)(inValues[1]));
            return ((IWorkflowService)(this)).BeginRunOnce(session, wfGuid, callback, asyncState);
        }
        
        private object[] OnEndRunOnce(System.IAsyncResult result) {
            bool retVal = ((IWorkflowService)(this)).EndRunOnce(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRunOnceCompleted(object state) {
            if ((this.RunOnceCompleted != null)) {
                System.ServiceModel.ClientBase<IWorkflowService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IWorkflowService>.InvokeAsyncCompletedEventArgs)(state));
                this.RunOnceCompleted(this, new RunOnceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RunOnceAsync(ClientServiceSession session, System.Guid wfGuid) {
            this.RunOnceAsync(session, wfGuid, null);
        }
        
        public void RunOnceAsync(ClientServiceSession session, System.Guid wfGuid, object userState) {
            if ((this.onBeginRunOnceDelegate == null)) {
                this.onBeginRunOnceDelegate = new System.ServiceModel.ClientBase<IWorkflowService>.BeginOperationDelegate(this.OnBeginRunOnce);
            }
            if ((this.onEndRunOnceDelegate == null)) {
                this.onEndRunOnceDelegate = new System.ServiceModel.ClientBase<IWorkflowService>.EndOperationDelegate(this.OnEndRunOnce);
            }
            if ((this.onRunOnceCompletedDelegate == null)) {
                this.onRunOnceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRunOnceCompleted);
            }
            base.InvokeAsync(this.onBeginRunOnceDelegate, new object[] {
                        session,
                        wfGuid}, this.onEndRunOnceDelegate, this.onRunOnceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IWorkflowService.BeginGetWFStatus(ClientServiceSession session, System.Guid wfGuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWFStatus(session, wfGuid, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalviVik.WAFServices.DataContracts.WorkflowService.RuntimeWorkflowStatus IWorkflowService.EndGetWFStatus(System.IAsyncResult result) {
            return base.Channel.EndGetWFStatus(result);
        }
        
        private System.IAsyncResult OnBeginGetWFStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            System.Guid wfGuid = ((System.Guid)(inValues[1]));
            return ((IWorkflowService)(this)).BeginGetWFStatus(session, wfGuid, callback, asyncState);
        }
        
        private object[] OnEndGetWFStatus(System.IAsyncResult result) {
            RalviVik.WAFServices.DataContracts.WorkflowService.RuntimeWorkflowStatus retVal = ((IWorkflowService)(this)).EndGetWFStatus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetWFStatusCompleted(object state) {
            if ((this.GetWFStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IWorkflowService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IWorkflowService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWFStatusCompleted(this, new GetWFStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWFStatusAsync(ClientServiceSession session, System.Guid wfGuid) {
            this.GetWFStatusAsync(session, wfGuid, null);
        }
        
        public void GetWFStatusAsync(ClientServiceSession session, System.Guid wfGuid, object userState) {
            if ((this.onBeginGetWFStatusDelegate == null)) {
                this.onBeginGetWFStatusDelegate = new System.ServiceModel.ClientBase<IWorkflowService>.BeginOperationDelegate(this.OnBeginGetWFStatus);
            }
            if ((this.onEndGetWFStatusDelegate == null)) {
                this.onEndGetWFStatusDelegate = new System.ServiceModel.ClientBase<IWorkflowService>.EndOperationDelegate(this.OnEndGetWFStatus);
            }
            if ((this.onGetWFStatusCompletedDelegate == null)) {
                this.onGetWFStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWFStatusCompleted);
            }
            base.InvokeAsync(this.onBeginGetWFStatusDelegate, new object[] {
                        session,
                        wfGuid}, this.onEndGetWFStatusDelegate, this.onGetWFStatusCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IWorkflowService.BeginGetFirstAccessibleWFServerGuid(ClientServiceSession session, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFirstAccessibleWFServerGuid(session, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Guid IWorkflowService.EndGetFirstAccessibleWFServerGuid(System.IAsyncResult result) {
            return base.Channel.EndGetFirstAccessibleWFServerGuid(result);
        }
        
        private System.IAsyncResult OnBeginGetFirstAccessibleWFServerGuid(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientServiceSession session = ((ClientServiceSession)(inValues[0]));
            return ((IWorkflowService)(this)).BeginGetFirstAccessibleWFServerGuid(session, callback, asyncState);
        }
        
        private object[] OnEndGetFirstAccessibleWFServerGuid(System.IAsyncResult result) {
            System.Guid retVal = ((IWorkflowService)(this)).EndGetFirstAccessibleWFServerGuid(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFirstAccessibleWFServerGuidCompleted(object state) {
            if ((this.GetFirstAccessibleWFServerGuidCompleted != null)) {
                System.ServiceModel.ClientBase<IWorkflowService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IWorkflowService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFirstAccessibleWFServerGuidCompleted(this, new GetFirstAccessibleWFServerGuidCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFirstAccessibleWFServerGuidAsync(ClientServiceSession session) {
            this.GetFirstAccessibleWFServerGuidAsync(session, null);
        }
        
        public void GetFirstAccessibleWFServerGuidAsync(ClientServiceSession session, object userState) {
            if ((this.onBeginGetFirstAccessibleWFServerGuidDelegate == null)) {
                this.onBeginGetFirstAccessibleWFServerGuidDelegate = new System.ServiceModel.ClientBase<IWorkflowService>.BeginOperationDelegate(this.OnBeginGetFirstAccessibleWFServerGuid);
            }
            if ((this.onEndGetFirstAccessibleWFServerGuidDelegate == null)) {
                this.onEndGetFirstAccessibleWFServerGuidDelegate = new System.ServiceModel.ClientBase<IWorkflowService>.EndOperationDelegate(this.OnEndGetFirstAccessibleWFServerGuid);
            }
            if ((this.onGetFirstAccessibleWFServerGuidCompletedDelegate == null)) {
                this.onGetFirstAccessibleWFServerGuidCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFirstAccessibleWFServerGuidCompleted);
            }
            base.InvokeAsync(this.onBeginGetFirstAccessibleWFServerGuidDelegate, new object[] {
                        session}, this.onEndGetFirstAccessibleWFServerGuidDelegate, this.onGetFirstAccessibleWFServerGuidCompletedDelegate, userState);
        }

        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<IWorkflowService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IWorkflowService>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void OpenAsync()
        {
            this.OpenAsync(null);
        }

        public void OpenAsync(object userState)
        {
            if ((this.onBeginOpenDelegate == null))
            {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<IWorkflowService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null))
            {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<IWorkflowService>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null))
            {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }

        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<IWorkflowService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IWorkflowService>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CloseAsync()
        {
            this.CloseAsync(null);
        }

        public void CloseAsync(object userState)
        {
            if ((this.onBeginCloseDelegate == null))
            {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<IWorkflowService>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null))
            {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<IWorkflowService>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null))
            {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IWorkflowService CreateChannel() {
            return new WorkflowServiceClientChannel(this);
        }
        
        private class WorkflowServiceClientChannel : System.ServiceModel.ClientBase<IWorkflowService>.ChannelBase<IWorkflowService>, IWorkflowService {
            
            public WorkflowServiceClientChannel(System.ServiceModel.ClientBase<IWorkflowService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginStartWorkflow(ClientServiceSession session, System.Guid wfGuid, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = session;
                _args[1] = wfGuid;
                System.IAsyncResult _result = base.BeginInvoke("StartWorkflow", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndStartWorkflow(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("StartWorkflow", _args, result)));
                return _result;
            }
            public System.IAsyncResult BeginStopWorkflow(ClientServiceSession session, System.Guid wfGuid, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = session;
                _args[1] = wfGuid;
                System.IAsyncResult _result = base.BeginInvoke("StopWorkflow", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndStopWorkflow(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("StopWorkflow", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginRunOnce(ClientServiceSession session, System.Guid wfGuid, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = session;
                _args[1] = wfGuid;
                System.IAsyncResult _result = base.BeginInvoke("RunOnce", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndRunOnce(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("RunOnce", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetWFStatus(ClientServiceSession session, System.Guid wfGuid, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = session;
                _args[1] = wfGuid;
                System.IAsyncResult _result = base.BeginInvoke("GetWFStatus", _args, callback, asyncState);
                return _result;
            }
            public RalviVik.WAFServices.DataContracts.WorkflowService.RuntimeWorkflowStatus EndGetWFStatus(System.IAsyncResult result) {
                object[] _args = new object[0];
                RalviVik.WAFServices.DataContracts.WorkflowService.RuntimeWorkflowStatus _result = ((RalviVik.WAFServices.DataContracts.WorkflowService.RuntimeWorkflowStatus)(base.EndInvoke("GetWFStatus", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetFirstAccessibleWFServerGuid(ClientServiceSession session, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = session;
                System.IAsyncResult _result = base.BeginInvoke("GetFirstAccessibleWFServerGuid", _args, callback, asyncState);
                return _result;
            }
            
            public System.Guid EndGetFirstAccessibleWFServerGuid(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Guid _result = ((System.Guid)(base.EndInvoke("GetFirstAccessibleWFServerGuid", _args, result)));
                return _result;
            }
        }
    }
}
