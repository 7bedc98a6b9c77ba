using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName="Login", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class LoginRequest
	{
		
		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
		public string userName;

		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
		public string password;

		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
		public string organization;
		
		public LoginRequest()
		{
		}
		
		public LoginRequest(string userName, string password, string organization)
		{
			this.userName = userName;
			this.password = password;
			this.organization = organization;
		}
	}
}
