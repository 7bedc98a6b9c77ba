using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName="LoginWithOnlineAuthentication", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[DebuggerStepThrough()]
	public class LoginWithOnlineAuthenticationRequest
	{
		
		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
		public string login;

		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
		public string password;

		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
		public string organization;
		
		public LoginWithOnlineAuthenticationRequest()
		{
		}
		
		public LoginWithOnlineAuthenticationRequest(string login, string password, string organization)
		{
			this.login = login;
			this.password = password;
			this.organization = organization;
		}
	}
}
