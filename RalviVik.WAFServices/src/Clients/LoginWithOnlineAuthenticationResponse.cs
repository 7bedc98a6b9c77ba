using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName="LoginWithOnlineAuthenticationResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[DebuggerStepThrough()]
	public class LoginWithOnlineAuthenticationResponse
	{
		
		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
		public ClientServiceSession LoginWithOnlineAuthenticationResult;
		
		public LoginWithOnlineAuthenticationResponse()
		{
		}
		
		public LoginWithOnlineAuthenticationResponse(ClientServiceSession LoginWithOnlineAuthenticationResult)
		{
			this.LoginWithOnlineAuthenticationResult = LoginWithOnlineAuthenticationResult;
		}
	}
}
