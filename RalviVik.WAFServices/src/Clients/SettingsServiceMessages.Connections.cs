namespace RalviVik.WAFServices.Clients {
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileConnections", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetFileConnectionsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Organization.FileConnectionQuery query;
        
        public GetFileConnectionsRequest() {
        }
        
        public GetFileConnectionsRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.FileConnectionQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileConnectionsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetFileConnectionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.FileConnection> GetFileConnectionsResult;
        
        public GetFileConnectionsResponse() {
        }
        
        public GetFileConnectionsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.FileConnection> GetFileConnectionsResult) {
            this.GetFileConnectionsResult = GetFileConnectionsResult;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveFileConnection", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SaveFileConnectionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Organization.FileConnection connection;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveFileConnectionRequest() {
        }
        
        public SaveFileConnectionRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.FileConnection connection, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.connection = connection;
            this.flags = flags;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveFileConnectionResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SaveFileConnectionResponse {
        
        public SaveFileConnectionResponse() {
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSMTPConnectionHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetSMTPConnectionHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionQuery query;
        
        public GetSMTPConnectionHeadersRequest() {
        }
        
        public GetSMTPConnectionHeadersRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSMTPConnectionHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetSMTPConnectionHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionHeader> GetSMTPConnectionHeadersResult;
        
        public GetSMTPConnectionHeadersResponse() {
        }
        
        public GetSMTPConnectionHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionHeader> GetSMTPConnectionHeadersResult) {
            this.GetSMTPConnectionHeadersResult = GetSMTPConnectionHeadersResult;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSMTPConnections", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetSMTPConnectionsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionQuery query;
        
        public GetSMTPConnectionsRequest() {
        }
        
        public GetSMTPConnectionsRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnectionQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSMTPConnectionsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetSMTPConnectionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnection> GetSMTPConnectionsResult;
        
        public GetSMTPConnectionsResponse() {
        }
        
        public GetSMTPConnectionsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnection> GetSMTPConnectionsResult) {
            this.GetSMTPConnectionsResult = GetSMTPConnectionsResult;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveSMTPConnection", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SaveSMTPConnectionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnection connection;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveSMTPConnectionRequest() {
        }
        
        public SaveSMTPConnectionRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SMTPConnection connection, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.connection = connection;
            this.flags = flags;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveSMTPConnectionResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SaveSMTPConnectionResponse {
        
        public SaveSMTPConnectionResponse() {
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSolrConnectionHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetSolrConnectionHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionQuery query;
        
        public GetSolrConnectionHeadersRequest() {
        }
        
        public GetSolrConnectionHeadersRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSolrConnectionHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetSolrConnectionHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionHeader> GetSolrConnectionHeadersResult;
        
        public GetSolrConnectionHeadersResponse() {
        }
        
        public GetSolrConnectionHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionHeader> GetSolrConnectionHeadersResult) {
            this.GetSolrConnectionHeadersResult = GetSolrConnectionHeadersResult;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSolrConnections", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetSolrConnectionsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionQuery query;
        
        public GetSolrConnectionsRequest() {
        }
        
        public GetSolrConnectionsRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnectionQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSolrConnectionsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetSolrConnectionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnection> GetSolrConnectionsResult;
        
        public GetSolrConnectionsResponse() {
        }
        
        public GetSolrConnectionsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnection> GetSolrConnectionsResult) {
            this.GetSolrConnectionsResult = GetSolrConnectionsResult;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveSolrConnection", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SaveSolrConnectionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnection connection;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveSolrConnectionRequest() {
        }
        
        public SaveSolrConnectionRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.SolrConnection connection, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.connection = connection;
            this.flags = flags;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveSolrConnectionResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SaveSolrConnectionResponse {
        
        public SaveSolrConnectionResponse() {
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWebConnectionHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetWebConnectionHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Web.WebConnectionQuery query;
        
        public GetWebConnectionHeadersRequest() {
        }
        
        public GetWebConnectionHeadersRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebConnectionQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWebConnectionHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetWebConnectionHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebConnectionHeader> GetWebConnectionHeadersResult;
        
        public GetWebConnectionHeadersResponse() {
        }
        
        public GetWebConnectionHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebConnectionHeader> GetWebConnectionHeadersResult) {
            this.GetWebConnectionHeadersResult = GetWebConnectionHeadersResult;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWebConnections", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetWebConnectionsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Web.WebConnectionQuery query;
        
        public GetWebConnectionsRequest() {
        }
        
        public GetWebConnectionsRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebConnectionQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWebConnectionsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetWebConnectionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebConnection> GetWebConnectionsResult;
        
        public GetWebConnectionsResponse() {
        }
        
        public GetWebConnectionsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebConnection> GetWebConnectionsResult) {
            this.GetWebConnectionsResult = GetWebConnectionsResult;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetIntellixConnectionHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetIntellixConnectionHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionQuery query;
        
        public GetIntellixConnectionHeadersRequest() {
        }
        
        public GetIntellixConnectionHeadersRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetIntellixConnectionHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetIntellixConnectionHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionHeader> GetIntellixConnectionHeadersResult;
        
        public GetIntellixConnectionHeadersResponse() {
        }
        
        public GetIntellixConnectionHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionHeader> GetIntellixConnectionHeadersResult) {
            this.GetIntellixConnectionHeadersResult = GetIntellixConnectionHeadersResult;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetIntellixConnections", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetIntellixConnectionsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionQuery query;
        
        public GetIntellixConnectionsRequest() {
        }
        
        public GetIntellixConnectionsRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnectionQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetIntellixConnectionsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetIntellixConnectionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnection> GetIntellixConnectionsResult;
        
        public GetIntellixConnectionsResponse() {
        }
        
        public GetIntellixConnectionsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.IntellixConnection> GetIntellixConnectionsResult) {
            this.GetIntellixConnectionsResult = GetIntellixConnectionsResult;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckDatabaseConnectionAccess", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CheckDatabaseConnectionAccessRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection;
        
        public CheckDatabaseConnectionAccessRequest() {
        }
        
        public CheckDatabaseConnectionAccessRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection) {
            this.session = session;
            this.connection = connection;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckDatabaseConnectionAccessResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CheckDatabaseConnectionAccessResponse {
        
        public CheckDatabaseConnectionAccessResponse() {
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSampleData", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetSampleDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public string testSQL;
        
        public GetSampleDataRequest() {
        }
        
        public GetSampleDataRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection, string testSQL) {
            this.session = session;
            this.connection = connection;
            this.testSQL = testSQL;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSampleDataResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetSampleDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.Generic.Dictionary<string, System.Collections.ObjectModel.ObservableCollection<string>> GetSampleDataResult;
        
        public GetSampleDataResponse() {
        }
        
        public GetSampleDataResponse(System.Collections.Generic.Dictionary<string, System.Collections.ObjectModel.ObservableCollection<string>> GetSampleDataResult) {
            this.GetSampleDataResult = GetSampleDataResult;
        }
    }
}
