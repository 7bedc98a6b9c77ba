namespace RalviVik.WAFServices.Clients {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAvailableOrganizationsResponse", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetAvailableOrganizationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.OrganizationHeader> GetAvailableOrganizationsResult;
        
        public GetAvailableOrganizationsResponse() {
        }
        
        public GetAvailableOrganizationsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.OrganizationHeader> GetAvailableOrganizationsResult) {
            this.GetAvailableOrganizationsResult = GetAvailableOrganizationsResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrganizationHeaders", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetOrganizationHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Organization.OrganizationQuery query;
        
        public GetOrganizationHeadersRequest() {
        }
        
        public GetOrganizationHeadersRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.OrganizationQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrganizationHeadersResponse", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetOrganizationHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.OrganizationHeader> GetOrganizationHeadersResult;
        
        public GetOrganizationHeadersResponse() {
        }
        
        public GetOrganizationHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.OrganizationHeader> GetOrganizationHeadersResult) {
            this.GetOrganizationHeadersResult = GetOrganizationHeadersResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrganizations", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetOrganizationsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Organization.OrganizationQuery query;
        
        public GetOrganizationsRequest() {
        }
        
        public GetOrganizationsRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.OrganizationQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrganizationsResponse", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetOrganizationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.OrganizationSettings> GetOrganizationsResult;
        
        public GetOrganizationsResponse() {
        }
        
        public GetOrganizationsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.OrganizationSettings> GetOrganizationsResult) {
            this.GetOrganizationsResult = GetOrganizationsResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateOrganization", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CreateOrganizationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Organization.CreateOrganizationParams parameters;
        
        public CreateOrganizationRequest() {
        }
        
        public CreateOrganizationRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.CreateOrganizationParams parameters) {
            this.session = session;
            this.parameters = parameters;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateOrganizationResponse", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CreateOrganizationResponse {
        
        public CreateOrganizationResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateOrganization", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class UpdateOrganizationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Organization.OrganizationSettings settings;
        
        public UpdateOrganizationRequest() {
        }
        
        public UpdateOrganizationRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.OrganizationSettings settings) {
            this.session = session;
            this.settings = settings;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateOrganizationResponse", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class UpdateOrganizationResponse {
        
        public UpdateOrganizationResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetServerHeaders", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetServerHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Servers.ServerQuery query;
        
        public GetServerHeadersRequest() {
        }
        
        public GetServerHeadersRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Servers.ServerQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetServerHeadersResponse", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetServerHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Servers.ServerHeader> GetServerHeadersResult;
        
        public GetServerHeadersResponse() {
        }
        
        public GetServerHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Servers.ServerHeader> GetServerHeadersResult) {
            this.GetServerHeadersResult = GetServerHeadersResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetServers", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetServersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Servers.ServerQuery query;
        
        public GetServersRequest() {
        }
        
        public GetServersRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Servers.ServerQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetServersResponse", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetServersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Servers.ServerSettings> GetServersResult;
        
        public GetServersResponse() {
        }
        
        public GetServersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Servers.ServerSettings> GetServersResult) {
            this.GetServersResult = GetServersResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDatabaseConnectionHeaders", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetDatabaseConnectionHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionQuery query;
        
        public GetDatabaseConnectionHeadersRequest() {
        }
        
        public GetDatabaseConnectionHeadersRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDatabaseConnectionHeadersResponse", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetDatabaseConnectionHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionHeader> GetDatabaseConnectionHeadersResult;
        
        public GetDatabaseConnectionHeadersResponse() {
        }
        
        public GetDatabaseConnectionHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionHeader> GetDatabaseConnectionHeadersResult) {
            this.GetDatabaseConnectionHeadersResult = GetDatabaseConnectionHeadersResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDatabaseConnections", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetDatabaseConnectionsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionQuery query;
        
        public GetDatabaseConnectionsRequest() {
        }
        
        public GetDatabaseConnectionsRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnectionQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDatabaseConnectionsResponse", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetDatabaseConnectionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection> GetDatabaseConnectionsResult;
        
        public GetDatabaseConnectionsResponse() {
        }
        
        public GetDatabaseConnectionsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection> GetDatabaseConnectionsResult) {
            this.GetDatabaseConnectionsResult = GetDatabaseConnectionsResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveDatabaseConnection", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SaveDatabaseConnectionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveDatabaseConnectionRequest() {
        }
        
        public SaveDatabaseConnectionRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.DatabaseConnection connection, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.connection = connection;
            this.flags = flags;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveDatabaseConnectionResponse", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SaveDatabaseConnectionResponse {
        
        public SaveDatabaseConnectionResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStorageLocationHeaders", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetStorageLocationHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationQuery query;
        
        public GetStorageLocationHeadersRequest() {
        }
        
        public GetStorageLocationHeadersRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStorageLocationHeadersResponse", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetStorageLocationHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationHeader> GetStorageLocationHeadersResult;
        
        public GetStorageLocationHeadersResponse() {
        }
        
        public GetStorageLocationHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationHeader> GetStorageLocationHeadersResult) {
            this.GetStorageLocationHeadersResult = GetStorageLocationHeadersResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStorageLocations", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetStorageLocationsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationQuery query;
        
        public GetStorageLocationsRequest() {
        }
        
        public GetStorageLocationsRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocationQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStorageLocationsResponse", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetStorageLocationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocation> GetStorageLocationsResult;
        
        public GetStorageLocationsResponse() {
        }
        
        public GetStorageLocationsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocation> GetStorageLocationsResult) {
            this.GetStorageLocationsResult = GetStorageLocationsResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveStorageLocation", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SaveStorageLocationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocation location;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveStorageLocationRequest() {
        }
        
        public SaveStorageLocationRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.SystemSettings.StorageLocation location, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.location = location;
            this.flags = flags;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveStorageLocationResponse", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SaveStorageLocationResponse {
        
        public SaveStorageLocationResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileConnectionHeaders", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetFileConnectionHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Organization.FileConnectionQuery query;
        
        public GetFileConnectionHeadersRequest() {
        }
        
        public GetFileConnectionHeadersRequest(ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.FileConnectionQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileConnectionHeadersResponse", WrapperNamespace="http://dev.ralvivik.example/services/settings", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetFileConnectionHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.example/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.FileConnectionHeader> GetFileConnectionHeadersResult;
        
        public GetFileConnectionHeadersResponse() {
        }
        
        public GetFileConnectionHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.FileConnectionHeader> GetFileConnectionHeadersResult) {
            this.GetFileConnectionHeadersResult = GetFileConnectionHeadersResult;
        }
    }
}
