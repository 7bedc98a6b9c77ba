namespace RalviVik.WAFServices.Clients {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLicenses", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class GetLicensesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Organization.Licenses.LicenseQuery query;
        
        public GetLicensesRequest() {
        }
        
        public GetLicensesRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.Licenses.LicenseQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLicensesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class GetLicensesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.Licenses.License> GetLicensesResult;
        
        public GetLicensesResponse() {
        }
        
        public GetLicensesResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.Licenses.License> GetLicensesResult) {
            this.GetLicensesResult = GetLicensesResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HasAdminRight", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class HasAdminRightRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType sType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public System.Guid sID;
        
        public HasAdminRightRequest() {
        }
        
        public HasAdminRightRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType sType, System.Guid sID) {
            this.session = session;
            this.sType = sType;
            this.sID = sID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HasAdminRightResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class HasAdminRightResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public bool HasAdminRightResult;
        
        public HasAdminRightResponse() {
        }
        
        public HasAdminRightResponse(bool HasAdminRightResult) {
            this.HasAdminRightResult = HasAdminRightResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HasUsageRight", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class HasUsageRightRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType sType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public System.Guid sID;
        
        public HasUsageRightRequest() {
        }
        
        public HasUsageRightRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationSettingsType sType, System.Guid sID) {
            this.session = session;
            this.sType = sType;
            this.sID = sID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HasUsageRightResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class HasUsageRightResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public bool HasUsageRightResult;
        
        public HasUsageRightResponse() {
        }
        
        public HasUsageRightResponse(bool HasUsageRightResult) {
            this.HasUsageRightResult = HasUsageRightResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LockSettings", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class LockSettingsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Locks.LockItem> locks;
        
        public LockSettingsRequest() {
        }
        
        public LockSettingsRequest(RalviVik.WAFServices.ClientServiceSession session, System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Locks.LockItem> locks) {
            this.session = session;
            this.locks = locks;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LockSettingsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class LockSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Locks.LockResponse> LockSettingsResult;
        
        public LockSettingsResponse() {
        }
        
        public LockSettingsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Locks.LockResponse> LockSettingsResult) {
            this.LockSettingsResult = LockSettingsResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearLock", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class ClearLockRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Locks.LockItem _lock;
        
        public ClearLockRequest() {
        }
        
        public ClearLockRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Locks.LockItem _lock) {
            this.session = session;
            this._lock = _lock;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearLockResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class ClearLockResponse {
        
        public ClearLockResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearLocks", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class ClearLocksRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        public ClearLocksRequest() {
        }
        
        public ClearLocksRequest(RalviVik.WAFServices.ClientServiceSession session) {
            this.session = session;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearLocksResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class ClearLocksResponse {
        
        public ClearLocksResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IsOnlineInstallation", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class IsOnlineInstallationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        public IsOnlineInstallationRequest() {
        }
        
        public IsOnlineInstallationRequest(RalviVik.WAFServices.ClientServiceSession session) {
            this.session = session;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IsOnlineInstallationResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class IsOnlineInstallationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public bool IsOnlineInstallationResult;
        
        public IsOnlineInstallationResponse() {
        }
        
        public IsOnlineInstallationResponse(bool IsOnlineInstallationResult) {
            this.IsOnlineInstallationResult = IsOnlineInstallationResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExistResourceRelation", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class ExistResourceRelationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Relations.ResourceRelation relation;
        
        public ExistResourceRelationRequest() {
        }
        
        public ExistResourceRelationRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.ResourceRelation relation) {
            this.session = session;
            this.relation = relation;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExistResourceRelationResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class ExistResourceRelationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public bool ExistResourceRelationResult;
        
        public ExistResourceRelationResponse() {
        }
        
        public ExistResourceRelationResponse(bool ExistResourceRelationResult) {
            this.ExistResourceRelationResult = ExistResourceRelationResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddResourceRelations", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class AddResourceRelationsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.ResourceRelation> relations;
        
        public AddResourceRelationsRequest() {
        }
        
        public AddResourceRelationsRequest(RalviVik.WAFServices.ClientServiceSession session, System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.ResourceRelation> relations) {
            this.session = session;
            this.relations = relations;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddResourceRelationsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class AddResourceRelationsResponse {
        
        public AddResourceRelationsResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveResourceRelations", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class RemoveResourceRelationsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Relations.ResourceRelationQuery query;
        
        public RemoveResourceRelationsRequest() {
        }
        
        public RemoveResourceRelationsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.ResourceRelationQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveResourceRelationsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class RemoveResourceRelationsResponse {
        
        public RemoveResourceRelationsResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetResourceRelations", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class GetResourceRelationsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Relations.ResourceRelationQuery query;
        
        public GetResourceRelationsRequest() {
        }
        
        public GetResourceRelationsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.ResourceRelationQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetResourceRelationsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class GetResourceRelationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.ResourceRelation> GetResourceRelationsResult;
        
        public GetResourceRelationsResponse() {
        }
        
        public GetResourceRelationsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.ResourceRelation> GetResourceRelationsResult) {
            this.GetResourceRelationsResult = GetResourceRelationsResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReplaceResourceRelations", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class ReplaceResourceRelationsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Relations.ResourceRelationQuery replaceQuery;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.ResourceRelation> relations;
        
        public ReplaceResourceRelationsRequest() {
        }
        
        public ReplaceResourceRelationsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.ResourceRelationQuery replaceQuery, System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.ResourceRelation> relations) {
            this.session = session;
            this.replaceQuery = replaceQuery;
            this.relations = relations;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReplaceResourceRelationsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class ReplaceResourceRelationsResponse {
        
        public ReplaceResourceRelationsResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOutlookConfigurationHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class GetOutlookConfigurationHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuery query;
        
        public GetOutlookConfigurationHeadersRequest() {
        }
        
        public GetOutlookConfigurationHeadersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOutlookConfigurationHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class GetOutlookConfigurationHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToOutlook.OutlookConfigurationHeader> GetOutlookConfigurationHeadersResult;
        
        public GetOutlookConfigurationHeadersResponse() {
        }
        
        public GetOutlookConfigurationHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToOutlook.OutlookConfigurationHeader> GetOutlookConfigurationHeadersResult) {
            this.GetOutlookConfigurationHeadersResult = GetOutlookConfigurationHeadersResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOutlookConfigurations", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class GetOutlookConfigurationsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuery query;
        
        public GetOutlookConfigurationsRequest() {
        }
        
        public GetOutlookConfigurationsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOutlookConfigurationsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class GetOutlookConfigurationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToOutlook.Configuration> GetOutlookConfigurationsResult;
        
        public GetOutlookConfigurationsResponse() {
        }
        
        public GetOutlookConfigurationsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToOutlook.Configuration> GetOutlookConfigurationsResult) {
            this.GetOutlookConfigurationsResult = GetOutlookConfigurationsResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveOutlookConfiguration", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class SaveOutlookConfigurationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.ConnectToOutlook.Configuration setting;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveOutlookConfigurationRequest() {
        }
        
        public SaveOutlookConfigurationRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.Configuration setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.setting = setting;
            this.flags = flags;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveOutlookConfigurationResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public class SaveOutlookConfigurationResponse {
        
        public SaveOutlookConfigurationResponse() {
        }
    }
}
