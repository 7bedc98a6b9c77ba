namespace RalviVik.WAFServices.Clients {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRegularExpressions", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetRegularExpressionsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.RegEx.RegExQuery query;
        
        public GetRegularExpressionsRequest() {
        }
        
        public GetRegularExpressionsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.RegEx.RegExQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRegularExpressionsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetRegularExpressionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.RegEx.RegularExpression> GetRegularExpressionsResult;
        
        public GetRegularExpressionsResponse() {
        }
        
        public GetRegularExpressionsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.RegEx.RegularExpression> GetRegularExpressionsResult) {
            this.GetRegularExpressionsResult = GetRegularExpressionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLastChangedItems", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetLastChangedItemsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SettingsService.RensaRex checkItem;
        
        public GetLastChangedItemsRequest() {
        }
        
        public GetLastChangedItemsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.SettingsService.RensaRex checkItem) {
            this.session = session;
            this.checkItem = checkItem;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLastChangedItemsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetLastChangedItemsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.Generic.Dictionary<RalviVik.WAFServices.DataContracts.SettingsService.RensaRex, System.DateTime> GetLastChangedItemsResult;
        
        public GetLastChangedItemsResponse() {
        }
        
        public GetLastChangedItemsResponse(System.Collections.Generic.Dictionary<RalviVik.WAFServices.DataContracts.SettingsService.RensaRex, System.DateTime> GetLastChangedItemsResult) {
            this.GetLastChangedItemsResult = GetLastChangedItemsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWAFSettings", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetWAFSettingsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        public GetWAFSettingsRequest() {
        }
        
        public GetWAFSettingsRequest(RalviVik.WAFServices.ClientServiceSession session) {
            this.session = session;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWAFSettingsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetWAFSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.DataContracts.WAF.WAFSettingsType GetWAFSettingsResult;
        
        public GetWAFSettingsResponse() {
        }
        
        public GetWAFSettingsResponse(RalviVik.WAFServices.DataContracts.WAF.WAFSettingsType GetWAFSettingsResult) {
            this.GetWAFSettingsResult = GetWAFSettingsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWebInstanceHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetWebInstanceHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query;
        
        public GetWebInstanceHeadersRequest() {
        }
        
        public GetWebInstanceHeadersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWebInstanceHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetWebInstanceHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebInstanceHeader> GetWebInstanceHeadersResult;
        
        public GetWebInstanceHeadersResponse() {
        }
        
        public GetWebInstanceHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebInstanceHeader> GetWebInstanceHeadersResult) {
            this.GetWebInstanceHeadersResult = GetWebInstanceHeadersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWebInstances", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetWebInstancesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query;
        
        public GetWebInstancesRequest() {
        }
        
        public GetWebInstancesRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWebInstancesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetWebInstancesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebInstance> GetWebInstancesResult;
        
        public GetWebInstancesResponse() {
        }
        
        public GetWebInstancesResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Web.WebInstance> GetWebInstancesResult) {
            this.GetWebInstancesResult = GetWebInstancesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveWebInstance", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveWebInstanceRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Web.WebInstance settings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveWebInstanceRequest() {
        }
        
        public SaveWebInstanceRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstance settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.settings = settings;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveWebInstanceResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveWebInstanceResponse {
        
        public SaveWebInstanceResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteWebInstances", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteWebInstancesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteWebInstancesRequest() {
        }
        
        public DeleteWebInstancesRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteWebInstancesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteWebInstancesResponse {
        
        public DeleteWebInstancesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWebInstancesAsXML", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetWebInstancesAsXMLRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query;
        
        public GetWebInstancesAsXMLRequest() {
        }
        
        public GetWebInstancesAsXMLRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Web.WebInstanceQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWebInstancesAsXMLResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetWebInstancesAsXMLResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<string> GetWebInstancesAsXMLResult;
        
        public GetWebInstancesAsXMLResponse() {
        }
        
        public GetWebInstancesAsXMLResponse(System.Collections.ObjectModel.ObservableCollection<string> GetWebInstancesAsXMLResult) {
            this.GetWebInstancesAsXMLResult = GetWebInstancesAsXMLResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentTypes", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetDocumentTypesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Organization.DocumentTypeQuery query;
        
        public GetDocumentTypesRequest() {
        }
        
        public GetDocumentTypesRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.DocumentTypeQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentTypesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetDocumentTypesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.DocumentType> GetDocumentTypesResult;
        
        public GetDocumentTypesResponse() {
        }
        
        public GetDocumentTypesResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.DocumentType> GetDocumentTypesResult) {
            this.GetDocumentTypesResult = GetDocumentTypesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetGlobalDocumentTypes", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetGlobalDocumentTypesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Organization.GlobalDocumentTypeQuery query;
        
        public GetGlobalDocumentTypesRequest() {
        }
        
        public GetGlobalDocumentTypesRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.GlobalDocumentTypeQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetGlobalDocumentTypesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetGlobalDocumentTypesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.GlobalDocumentType> GetGlobalDocumentTypesResult;
        
        public GetGlobalDocumentTypesResponse() {
        }
        
        public GetGlobalDocumentTypesResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Organization.GlobalDocumentType> GetGlobalDocumentTypesResult) {
            this.GetGlobalDocumentTypesResult = GetGlobalDocumentTypesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveDocumentType", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveDocumentTypeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Organization.DocumentType data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveDocumentTypeRequest() {
        }
        
        public SaveDocumentTypeRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.DocumentType data, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.data = data;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveDocumentTypeResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveDocumentTypeResponse {
        
        public SaveDocumentTypeResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteDocumentTypes", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteDocumentTypesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Organization.DocumentTypeQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteDocumentTypesRequest() {
        }
        
        public DeleteDocumentTypesRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Organization.DocumentTypeQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteDocumentTypesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteDocumentTypesResponse {
        
        public DeleteDocumentTypesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CountSmartConnects", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class CountSmartConnectsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query;
        
        public CountSmartConnectsRequest() {
        }
        
        public CountSmartConnectsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CountSmartConnectsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class CountSmartConnectsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public uint CountSmartConnectsResult;
        
        public CountSmartConnectsResponse() {
        }
        
        public CountSmartConnectsResponse(uint CountSmartConnectsResult) {
            this.CountSmartConnectsResult = CountSmartConnectsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSmartConnect", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetSmartConnectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public System.Guid guid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectContentFilterFlags flags;
        
        public GetSmartConnectRequest() {
        }
        
        public GetSmartConnectRequest(RalviVik.WAFServices.ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectContentFilterFlags flags) {
            this.session = session;
            this.guid = guid;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSmartConnectResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetSmartConnectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectConfiguration GetSmartConnectResult;
        
        public GetSmartConnectResponse() {
        }
        
        public GetSmartConnectResponse(RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectConfiguration GetSmartConnectResult) {
            this.GetSmartConnectResult = GetSmartConnectResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSmartConnectHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetSmartConnectHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query;
        
        public GetSmartConnectHeadersRequest() {
        }
        
        public GetSmartConnectHeadersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSmartConnectHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetSmartConnectHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectHeader> GetSmartConnectHeadersResult;
        
        public GetSmartConnectHeadersResponse() {
        }
        
        public GetSmartConnectHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectHeader> GetSmartConnectHeadersResult) {
            this.GetSmartConnectHeadersResult = GetSmartConnectHeadersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSmartConnects", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetSmartConnectsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query;
        
        public GetSmartConnectsRequest() {
        }
        
        public GetSmartConnectsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSmartConnectsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetSmartConnectsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectConfiguration> GetSmartConnectsResult;
        
        public GetSmartConnectsResponse() {
        }
        
        public GetSmartConnectsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectConfiguration> GetSmartConnectsResult) {
            this.GetSmartConnectsResult = GetSmartConnectsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveSmartConnect", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveSmartConnectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectConfiguration config;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveSmartConnectRequest() {
        }
        
        public SaveSmartConnectRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectConfiguration config, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.config = config;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveSmartConnectResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveSmartConnectResponse {
        
        public SaveSmartConnectResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteSmartConnects", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteSmartConnectsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteSmartConnectsRequest() {
        }
        
        public DeleteSmartConnectsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteSmartConnectsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteSmartConnectsResponse {
        
        public DeleteSmartConnectsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileCabinetProfileHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetFileCabinetProfileHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetProfileQuery query;
        
        public GetFileCabinetProfileHeadersRequest() {
        }
        
        public GetFileCabinetProfileHeadersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetProfileQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileCabinetProfileHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetFileCabinetProfileHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetProfileHeader> GetFileCabinetProfileHeadersResult;
        
        public GetFileCabinetProfileHeadersResponse() {
        }
        
        public GetFileCabinetProfileHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetProfileHeader> GetFileCabinetProfileHeadersResult) {
            this.GetFileCabinetProfileHeadersResult = GetFileCabinetProfileHeadersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileCabinetProfiles", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetFileCabinetProfilesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetProfileQuery query;
        
        public GetFileCabinetProfilesRequest() {
        }
        
        public GetFileCabinetProfilesRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetProfileQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileCabinetProfilesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetFileCabinetProfilesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetProfile> GetFileCabinetProfilesResult;
        
        public GetFileCabinetProfilesResponse() {
        }
        
        public GetFileCabinetProfilesResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetProfile> GetFileCabinetProfilesResult) {
            this.GetFileCabinetProfilesResult = GetFileCabinetProfilesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveFileCabinetProfile", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveFileCabinetProfileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetProfile settings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveFileCabinetProfileRequest() {
        }
        
        public SaveFileCabinetProfileRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetProfile settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.settings = settings;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveFileCabinetProfileResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveFileCabinetProfileResponse {
        
        public SaveFileCabinetProfileResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteFileCabinetProfiles", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteFileCabinetProfilesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetProfileQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteFileCabinetProfilesRequest() {
        }
        
        public DeleteFileCabinetProfilesRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetProfileQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteFileCabinetProfilesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteFileCabinetProfilesResponse {
        
        public DeleteFileCabinetProfilesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileCabinetHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetFileCabinetHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetQuery query;
        
        public GetFileCabinetHeadersRequest() {
        }
        
        public GetFileCabinetHeadersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileCabinetHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetFileCabinetHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetHeader> GetFileCabinetHeadersResult;
        
        public GetFileCabinetHeadersResponse() {
        }
        
        public GetFileCabinetHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetHeader> GetFileCabinetHeadersResult) {
            this.GetFileCabinetHeadersResult = GetFileCabinetHeadersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileCabinets", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetFileCabinetsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetQuery query;
        
        public GetFileCabinetsRequest() {
        }
        
        public GetFileCabinetsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileCabinetsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetFileCabinetsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.DWFileCabinet> GetFileCabinetsResult;
        
        public GetFileCabinetsResponse() {
        }
        
        public GetFileCabinetsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.DWFileCabinet> GetFileCabinetsResult) {
            this.GetFileCabinetsResult = GetFileCabinetsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveFileCabinet", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveFileCabinetRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.DWFileCabinet settings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveFileCabinetRequest() {
        }
        
        public SaveFileCabinetRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.DWFileCabinet settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.settings = settings;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveFileCabinetResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveFileCabinetResponse {
        
        public SaveFileCabinetResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteFileCabinets", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteFileCabinetsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteFileCabinetsRequest() {
        }
        
        public DeleteFileCabinetsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.FileCabinetQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteFileCabinetsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteFileCabinetsResponse {
        
        public DeleteFileCabinetsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSearchDialogHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetSearchDialogHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialogQuery query;
        
        public GetSearchDialogHeadersRequest() {
        }
        
        public GetSearchDialogHeadersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialogQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSearchDialogHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetSearchDialogHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialogHeader> GetSearchDialogHeadersResult;
        
        public GetSearchDialogHeadersResponse() {
        }
        
        public GetSearchDialogHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialogHeader> GetSearchDialogHeadersResult) {
            this.GetSearchDialogHeadersResult = GetSearchDialogHeadersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSearchDialog", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetSearchDialogRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public System.Guid guid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialogContentFilterFlag flags;
        
        public GetSearchDialogRequest() {
        }
        
        public GetSearchDialogRequest(RalviVik.WAFServices.ClientServiceSession session, System.Guid guid, RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialogContentFilterFlag flags) {
            this.session = session;
            this.guid = guid;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSearchDialogResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetSearchDialogResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialog GetSearchDialogResult;
        
        public GetSearchDialogResponse() {
        }
        
        public GetSearchDialogResponse(RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialog GetSearchDialogResult) {
            this.GetSearchDialogResult = GetSearchDialogResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSearchDialogs", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetSearchDialogsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialogQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialogContentFilterFlag flags;
        
        public GetSearchDialogsRequest() {
        }
        
        public GetSearchDialogsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialogQuery query, RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialogContentFilterFlag flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSearchDialogsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetSearchDialogsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialog> GetSearchDialogsResult;
        
        public GetSearchDialogsResponse() {
        }
        
        public GetSearchDialogsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.SearchDialog> GetSearchDialogsResult) {
            this.GetSearchDialogsResult = GetSearchDialogsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRelationships", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetRelationshipsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery query;
        
        public GetRelationshipsRequest() {
        }
        
        public GetRelationshipsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRelationshipsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetRelationshipsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.Relationship> GetRelationshipsResult;
        
        public GetRelationshipsResponse() {
        }
        
        public GetRelationshipsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.Relationship> GetRelationshipsResult) {
            this.GetRelationshipsResult = GetRelationshipsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReplaceRelationships", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class ReplaceRelationshipsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery replaceQuery;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.Relationship> relations;
        
        public ReplaceRelationshipsRequest() {
        }
        
        public ReplaceRelationshipsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Relations.RelationshipQuery replaceQuery, System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Relations.Relationship> relations) {
            this.session = session;
            this.replaceQuery = replaceQuery;
            this.relations = relations;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReplaceRelationshipsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class ReplaceRelationshipsResponse {
        
        public ReplaceRelationshipsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWebBasketLocations", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetWebBasketLocationsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketLocationQuery query;
        
        public GetWebBasketLocationsRequest() {
        }
        
        public GetWebBasketLocationsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketLocationQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWebBasketLocationsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetWebBasketLocationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketLocation> GetWebBasketLocationsResult;
        
        public GetWebBasketLocationsResponse() {
        }
        
        public GetWebBasketLocationsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketLocation> GetWebBasketLocationsResult) {
            this.GetWebBasketLocationsResult = GetWebBasketLocationsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveBasketLocation", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveBasketLocationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketLocation settings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveBasketLocationRequest() {
        }
        
        public SaveBasketLocationRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketLocation settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.settings = settings;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveBasketLocationResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveBasketLocationResponse {
        
        public SaveBasketLocationResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteBasketLocations", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteBasketLocationsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketLocationQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteBasketLocationsRequest() {
        }
        
        public DeleteBasketLocationsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketLocationQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteBasketLocationsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteBasketLocationsResponse {
        
        public DeleteBasketLocationsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWebBaskets", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetWebBasketsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketQuery query;
        
        public GetWebBasketsRequest() {
        }
        
        public GetWebBasketsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWebBasketsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetWebBasketsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.WebBaskets.WebBasket> GetWebBasketsResult;
        
        public GetWebBasketsResponse() {
        }
        
        public GetWebBasketsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.WebBaskets.WebBasket> GetWebBasketsResult) {
            this.GetWebBasketsResult = GetWebBasketsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveWebBasket", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveWebBasketRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.WebBaskets.WebBasket settings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveWebBasketRequest() {
        }
        
        public SaveWebBasketRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.WebBaskets.WebBasket settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.settings = settings;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveWebBasketResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveWebBasketResponse {
        
        public SaveWebBasketResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteWebBaskets", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteWebBasketsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteWebBasketsRequest() {
        }
        
        public DeleteWebBasketsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.WebBaskets.WebBasketQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteWebBasketsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteWebBasketsResponse {
        
        public DeleteWebBasketsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRules", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetRulesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.Notification.Settings.RuleQuery query;
        
        public GetRulesRequest() {
        }
        
        public GetRulesRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.Notification.Settings.RuleQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRulesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetRulesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.Notification.Settings.Rule> GetRulesResult;
        
        public GetRulesResponse() {
        }
        
        public GetRulesResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.Notification.Settings.Rule> GetRulesResult) {
            this.GetRulesResult = GetRulesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveRule", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveRuleRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.Notification.Settings.Rule setting;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveRuleRequest() {
        }
        
        public SaveRuleRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.Notification.Settings.Rule setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.setting = setting;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveRuleResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveRuleResponse {
        
        public SaveRuleResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteRules", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteRulesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.Notification.Settings.RuleQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteRulesRequest() {
        }
        
        public DeleteRulesRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.Notification.Settings.RuleQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteRulesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteRulesResponse {
        
        public DeleteRulesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNotificationSettings", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetNotificationSettingsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.Notification.Settings.NotificationSettingQuery query;
        
        public GetNotificationSettingsRequest() {
        }
        
        public GetNotificationSettingsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.Notification.Settings.NotificationSettingQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNotificationSettingsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetNotificationSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.Notification.Settings.NotificationSetting> GetNotificationSettingsResult;
        
        public GetNotificationSettingsResponse() {
        }
        
        public GetNotificationSettingsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.Notification.Settings.NotificationSetting> GetNotificationSettingsResult) {
            this.GetNotificationSettingsResult = GetNotificationSettingsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveNotificationSetting", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveNotificationSettingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.Notification.Settings.NotificationSetting setting;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveNotificationSettingRequest() {
        }
        
        public SaveNotificationSettingRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.Notification.Settings.NotificationSetting setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.setting = setting;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveNotificationSettingResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveNotificationSettingResponse {
        
        public SaveNotificationSettingResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteNotificationSettings", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteNotificationSettingsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.Notification.Settings.NotificationSettingQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteNotificationSettingsRequest() {
        }
        
        public DeleteNotificationSettingsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.Notification.Settings.NotificationSettingQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteNotificationSettingsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteNotificationSettingsResponse {
        
        public DeleteNotificationSettingsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMFPWorkflows", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetMFPWorkflowsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflowQuery query;
        
        public GetMFPWorkflowsRequest() {
        }
        
        public GetMFPWorkflowsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflowQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMFPWorkflowsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetMFPWorkflowsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflow> GetMFPWorkflowsResult;
        
        public GetMFPWorkflowsResponse() {
        }
        
        public GetMFPWorkflowsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflow> GetMFPWorkflowsResult) {
            this.GetMFPWorkflowsResult = GetMFPWorkflowsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveMFPWorkflow", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveMFPWorkflowRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflow settings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveMFPWorkflowRequest() {
        }
        
        public SaveMFPWorkflowRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflow settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.settings = settings;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveMFPWorkflowResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveMFPWorkflowResponse {
        
        public SaveMFPWorkflowResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteMFPWorkflows", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteMFPWorkflowsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflowQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteMFPWorkflowsRequest() {
        }
        
        public DeleteMFPWorkflowsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPWorkflowQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteMFPWorkflowsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteMFPWorkflowsResponse {
        
        public DeleteMFPWorkflowsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMFPDevices", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetMFPDevicesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPDeviceQuery query;
        
        public GetMFPDevicesRequest() {
        }
        
        public GetMFPDevicesRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPDeviceQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMFPDevicesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetMFPDevicesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToMFP.Device> GetMFPDevicesResult;
        
        public GetMFPDevicesResponse() {
        }
        
        public GetMFPDevicesResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToMFP.Device> GetMFPDevicesResult) {
            this.GetMFPDevicesResult = GetMFPDevicesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveMFPDevice", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveMFPDeviceRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.ConnectToMFP.Device settings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveMFPDeviceRequest() {
        }
        
        public SaveMFPDeviceRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.Device settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.settings = settings;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveMFPDeviceResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveMFPDeviceResponse {
        
        public SaveMFPDeviceResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteMFPDevices", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteMFPDevicesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPDeviceQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteMFPDevicesRequest() {
        }
        
        public DeleteMFPDevicesRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPDeviceQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteMFPDevicesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteMFPDevicesResponse {
        
        public DeleteMFPDevicesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveMFPInstanceSetting", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveMFPInstanceSettingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPInstanceSetting settings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public System.Guid webInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=3)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveMFPInstanceSettingRequest() {
        }
        
        public SaveMFPInstanceSettingRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPInstanceSetting settings, System.Guid webInstance, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.settings = settings;
            this.webInstance = webInstance;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveMFPInstanceSettingResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveMFPInstanceSettingResponse {
        
        public SaveMFPInstanceSettingResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteMFPInstanceSettings", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteMFPInstanceSettingsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPInstanceSettingQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteMFPInstanceSettingsRequest() {
        }
        
        public DeleteMFPInstanceSettingsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToMFP.MFPInstanceSettingQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteMFPInstanceSettingsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteMFPInstanceSettingsResponse {
        
        public DeleteMFPInstanceSettingsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOCRHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetOCRHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.OCR.OCRQuery query;
        
        public GetOCRHeadersRequest() {
        }
        
        public GetOCRHeadersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOCRHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetOCRHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.OCR.OCRConfigHeader> GetOCRHeadersResult;
        
        public GetOCRHeadersResponse() {
        }
        
        public GetOCRHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.OCR.OCRConfigHeader> GetOCRHeadersResult) {
            this.GetOCRHeadersResult = GetOCRHeadersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOCRTemplates", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetOCRTemplatesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.OCR.OCRQuery query;
        
        public GetOCRTemplatesRequest() {
        }
        
        public GetOCRTemplatesRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOCRTemplatesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetOCRTemplatesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.OCR.OCRConfig> GetOCRTemplatesResult;
        
        public GetOCRTemplatesResponse() {
        }
        
        public GetOCRTemplatesResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.OCR.OCRConfig> GetOCRTemplatesResult) {
            this.GetOCRTemplatesResult = GetOCRTemplatesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveOCRTemplate", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveOCRTemplateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.OCR.OCRConfig setting;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveOCRTemplateRequest() {
        }
        
        public SaveOCRTemplateRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRConfig setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.setting = setting;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveOCRTemplateResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveOCRTemplateResponse {
        
        public SaveOCRTemplateResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteOCRTemplates", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteOCRTemplatesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.OCR.OCRQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteOCRTemplatesRequest() {
        }
        
        public DeleteOCRTemplatesRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.OCR.OCRQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteOCRTemplatesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteOCRTemplatesResponse {
        
        public DeleteOCRTemplatesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HasRight", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class HasRightRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Common.DWFunctionalRights right;
        
        public HasRightRequest() {
        }
        
        public HasRightRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Common.DWFunctionalRights right) {
            this.session = session;
            this.right = right;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HasRightResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class HasRightResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public bool HasRightResult;
        
        public HasRightResponse() {
        }
        
        public HasRightResponse(bool HasRightResult) {
            this.HasRightResult = HasRightResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HasLicenseInstalled", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class HasLicenseInstalledRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.Common.DWProductTypes product;
        
        public HasLicenseInstalledRequest() {
        }
        
        public HasLicenseInstalledRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.Common.DWProductTypes product) {
            this.session = session;
            this.product = product;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HasLicenseInstalledResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class HasLicenseInstalledResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public bool HasLicenseInstalledResult;
        
        public HasLicenseInstalledResponse() {
        }
        
        public HasLicenseInstalledResponse(bool HasLicenseInstalledResult) {
            this.HasLicenseInstalledResult = HasLicenseInstalledResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateLicense", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class UpdateLicenseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public System.Guid organization;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public string licenseContent;
        
        public UpdateLicenseRequest() {
        }
        
        public UpdateLicenseRequest(RalviVik.WAFServices.ClientServiceSession session, System.Guid organization, string licenseContent) {
            this.session = session;
            this.organization = organization;
            this.licenseContent = licenseContent;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateLicenseResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class UpdateLicenseResponse {
        
        public UpdateLicenseResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteOutlookConfigurations", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteOutlookConfigurationsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteOutlookConfigurationsRequest() {
        }
        
        public DeleteOutlookConfigurationsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteOutlookConfigurationsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteOutlookConfigurationsResponse {
        
        public DeleteOutlookConfigurationsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOutlookAccessHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetOutlookAccessHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query;
        
        public GetOutlookAccessHeadersRequest() {
        }
        
        public GetOutlookAccessHeadersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOutlookAccessHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetOutlookAccessHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToOutlook.QuickAccessSettingHeader> GetOutlookAccessHeadersResult;
        
        public GetOutlookAccessHeadersResponse() {
        }
        
        public GetOutlookAccessHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToOutlook.QuickAccessSettingHeader> GetOutlookAccessHeadersResult) {
            this.GetOutlookAccessHeadersResult = GetOutlookAccessHeadersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOutlookAccessSettings", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetOutlookAccessSettingsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query;
        
        public GetOutlookAccessSettingsRequest() {
        }
        
        public GetOutlookAccessSettingsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOutlookAccessSettingsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetOutlookAccessSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToOutlook.QuickAccessSetting> GetOutlookAccessSettingsResult;
        
        public GetOutlookAccessSettingsResponse() {
        }
        
        public GetOutlookAccessSettingsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.ConnectToOutlook.QuickAccessSetting> GetOutlookAccessSettingsResult) {
            this.GetOutlookAccessSettingsResult = GetOutlookAccessSettingsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveOutlookAccessSetting", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveOutlookAccessSettingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.ConnectToOutlook.QuickAccessSetting setting;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveOutlookAccessSettingRequest() {
        }
        
        public SaveOutlookAccessSettingRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.QuickAccessSetting setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.setting = setting;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveOutlookAccessSettingResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveOutlookAccessSettingResponse {
        
        public SaveOutlookAccessSettingResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteOutlookAccessSettings", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteOutlookAccessSettingsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteOutlookAccessSettingsRequest() {
        }
        
        public DeleteOutlookAccessSettingsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.ConnectToOutlook.ConnectToOutlookQuickAccessQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteOutlookAccessSettingsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteOutlookAccessSettingsResponse {
        
        public DeleteOutlookAccessSettingsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPrinterConfigurationHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetPrinterConfigurationHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.Jobs.Config.PrinterConfigurationQuery query;
        
        public GetPrinterConfigurationHeadersRequest() {
        }
        
        public GetPrinterConfigurationHeadersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfigurationQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPrinterConfigurationHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetPrinterConfigurationHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.PrinterConfigurationHeader> GetPrinterConfigurationHeadersResult;
        
        public GetPrinterConfigurationHeadersResponse() {
        }
        
        public GetPrinterConfigurationHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.PrinterConfigurationHeader> GetPrinterConfigurationHeadersResult) {
            this.GetPrinterConfigurationHeadersResult = GetPrinterConfigurationHeadersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPrinterConfigurations", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetPrinterConfigurationsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.Jobs.Config.PrinterConfigurationQuery query;
        
        public GetPrinterConfigurationsRequest() {
        }
        
        public GetPrinterConfigurationsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfigurationQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPrinterConfigurationsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetPrinterConfigurationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.PrinterConfiguration> GetPrinterConfigurationsResult;
        
        public GetPrinterConfigurationsResponse() {
        }
        
        public GetPrinterConfigurationsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.PrinterConfiguration> GetPrinterConfigurationsResult) {
            this.GetPrinterConfigurationsResult = GetPrinterConfigurationsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SavePrinterConfiguration", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SavePrinterConfigurationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.Jobs.Config.PrinterConfiguration settings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SavePrinterConfigurationRequest() {
        }
        
        public SavePrinterConfigurationRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfiguration settings, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.settings = settings;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SavePrinterConfigurationResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SavePrinterConfigurationResponse {
        
        public SavePrinterConfigurationResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeletePrinterConfigurations", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeletePrinterConfigurationsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.Jobs.Config.PrinterConfigurationQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeletePrinterConfigurationsRequest() {
        }
        
        public DeletePrinterConfigurationsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.Jobs.Config.PrinterConfigurationQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeletePrinterConfigurationsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeletePrinterConfigurationsResponse {
        
        public DeletePrinterConfigurationsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProcessDefinitions", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetProcessDefinitionsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.Jobs.Config.JobQuery query;
        
        public GetProcessDefinitionsRequest() {
        }
        
        public GetProcessDefinitionsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.Jobs.Config.JobQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProcessDefinitionsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetProcessDefinitionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.PCProcessDef> GetProcessDefinitionsResult;
        
        public GetProcessDefinitionsResponse() {
        }
        
        public GetProcessDefinitionsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.PCProcessDef> GetProcessDefinitionsResult) {
            this.GetProcessDefinitionsResult = GetProcessDefinitionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetImportConfigurationHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetImportConfigurationHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query;
        
        public GetImportConfigurationHeadersRequest() {
        }
        
        public GetImportConfigurationHeadersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetImportConfigurationHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetImportConfigurationHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImportConfigurationHeader> GetImportConfigurationHeadersResult;
        
        public GetImportConfigurationHeadersResponse() {
        }
        
        public GetImportConfigurationHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImportConfigurationHeader> GetImportConfigurationHeadersResult) {
            this.GetImportConfigurationHeadersResult = GetImportConfigurationHeadersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetImportConfigurations", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetImportConfigurationsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query;
        
        public GetImportConfigurationsRequest() {
        }
        
        public GetImportConfigurationsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetImportConfigurationsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetImportConfigurationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImportConfiguration> GetImportConfigurationsResult;
        
        public GetImportConfigurationsResponse() {
        }
        
        public GetImportConfigurationsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImportConfiguration> GetImportConfigurationsResult) {
            this.GetImportConfigurationsResult = GetImportConfigurationsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveImportConfiguration", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveImportConfigurationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.EMailArchivingService.Settings.ImportConfiguration setting;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveImportConfigurationRequest() {
        }
        
        public SaveImportConfigurationRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImportConfiguration setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.setting = setting;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveImportConfigurationResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveImportConfigurationResponse {
        
        public SaveImportConfigurationResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteImportConfigurations", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteImportConfigurationsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteImportConfigurationsRequest() {
        }
        
        public DeleteImportConfigurationsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImportConfigurationQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteImportConfigurationsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteImportConfigurationsResponse {
        
        public DeleteImportConfigurationsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetImapConnectionHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetImapConnectionHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query;
        
        public GetImapConnectionHeadersRequest() {
        }
        
        public GetImapConnectionHeadersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetImapConnectionHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetImapConnectionHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImapConnectionHeader> GetImapConnectionHeadersResult;
        
        public GetImapConnectionHeadersResponse() {
        }
        
        public GetImapConnectionHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImapConnectionHeader> GetImapConnectionHeadersResult) {
            this.GetImapConnectionHeadersResult = GetImapConnectionHeadersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetImapConnections", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetImapConnectionsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query;
        
        public GetImapConnectionsRequest() {
        }
        
        public GetImapConnectionsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetImapConnectionsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetImapConnectionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImapConnection> GetImapConnectionsResult;
        
        public GetImapConnectionsResponse() {
        }
        
        public GetImapConnectionsResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImapConnection> GetImapConnectionsResult) {
            this.GetImapConnectionsResult = GetImapConnectionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveImapConnection", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveImapConnectionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.EMailArchivingService.Settings.ImapConnection setting;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveImapConnectionRequest() {
        }
        
        public SaveImapConnectionRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapConnection setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.setting = setting;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveImapConnectionResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveImapConnectionResponse {
        
        public SaveImapConnectionResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteImapConnections", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteImapConnectionsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteImapConnectionsRequest() {
        }
        
        public DeleteImapConnectionsRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapConnectionQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteImapConnectionsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteImapConnectionsResponse {
        
        public DeleteImapConnectionsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetImapServers", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetImapServersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.EMailArchivingService.Settings.ImapServerQuery query;
        
        public GetImapServersRequest() {
        }
        
        public GetImapServersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.EMailArchivingService.Settings.ImapServerQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetImapServersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetImapServersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImapServer> GetImapServersResult;
        
        public GetImapServersResponse() {
        }
        
        public GetImapServersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.EMailArchivingService.Settings.ImapServer> GetImapServersResult) {
            this.GetImapServersResult = GetImapServersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDWRequestLiteHeaders", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetDWRequestLiteHeadersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query;
        
        public GetDWRequestLiteHeadersRequest() {
        }
        
        public GetDWRequestLiteHeadersRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDWRequestLiteHeadersResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetDWRequestLiteHeadersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteHeader> GetDWRequestLiteHeadersResult;
        
        public GetDWRequestLiteHeadersResponse() {
        }
        
        public GetDWRequestLiteHeadersResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteHeader> GetDWRequestLiteHeadersResult) {
            this.GetDWRequestLiteHeadersResult = GetDWRequestLiteHeadersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDWRequestLites", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetDWRequestLitesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query;
        
        public GetDWRequestLitesRequest() {
        }
        
        public GetDWRequestLitesRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query) {
            this.session = session;
            this.query = query;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDWRequestLitesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class GetDWRequestLitesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLite> GetDWRequestLitesResult;
        
        public GetDWRequestLitesResponse() {
        }
        
        public GetDWRequestLitesResponse(System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLite> GetDWRequestLitesResult) {
            this.GetDWRequestLitesResult = GetDWRequestLitesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveDWRequestLite", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveDWRequestLiteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLite setting;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags;
        
        public SaveDWRequestLiteRequest() {
        }
        
        public SaveDWRequestLiteRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLite setting, RalviVik.WAFServices.DataContracts.SettingsService.SaveFlags flags) {
            this.session = session;
            this.setting = setting;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveDWRequestLiteResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class SaveDWRequestLiteResponse {
        
        public SaveDWRequestLiteResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteDWRequestLites", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteDWRequestLitesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
        public RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags;
        
        public DeleteDWRequestLitesRequest() {
        }
        
        public DeleteDWRequestLitesRequest(RalviVik.WAFServices.ClientServiceSession session, RalviVik.WAFServices.DataContracts.DWRequestLite.DWRequestLiteQuery query, RalviVik.WAFServices.DataContracts.SettingsService.DeleteFlags flags) {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteDWRequestLitesResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
    public partial class DeleteDWRequestLitesResponse {
        
        public DeleteDWRequestLitesResponse() {
        }
    }
    
}
