namespace RalviVik.WAFServices.Clients {
    using System.ServiceModel;
    
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=true, WrapperName="ServerLoginResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServerLoginResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
        public RalviVik.WAFServices.ClientServiceSession ServerLoginResult;
        
        public ServerLoginResponse() {
        }
        
        public ServerLoginResponse(RalviVik.WAFServices.ClientServiceSession ServerLoginResult) {
            this.ServerLoginResult = ServerLoginResult;
        }
    }
}
