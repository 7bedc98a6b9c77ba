using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.Clients
{
	[MessageContractAttribute(WrapperName="ServerLogin", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class ServerLoginRequest
	{
		
		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
		public string userName;

		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
		public string password;
		
		public ServerLoginRequest()
		{
		}
		
		public ServerLoginRequest(string userName, string password)
		{
			this.userName = userName;
			this.password = password;
		}
	}
}
