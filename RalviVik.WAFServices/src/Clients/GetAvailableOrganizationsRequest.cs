namespace RalviVik.WAFServices.Clients {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=true, WrapperName="GetAvailableOrganizations", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetAvailableOrganizationsRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public string login;
        
        [MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
        public string password;
        
        public GetAvailableOrganizationsRequest() {
        }
        
        public GetAvailableOrganizationsRequest(string login, string password) {
            this.login = login;
            this.password = password;
        }
    }
}
