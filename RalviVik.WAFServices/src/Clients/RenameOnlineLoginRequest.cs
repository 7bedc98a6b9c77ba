using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName="RenameOnlineLogin", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[DebuggerStepThrough()]
	public class RenameOnlineLoginRequest
	{
		
		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
		public ClientServiceSession session;

		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
		public string oldLogin;

		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
		public string password;

		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=3)]
		public string newLogin;
		
		public RenameOnlineLoginRequest()
		{
		}
		
		public RenameOnlineLoginRequest(ClientServiceSession session, string oldLogin, string password, string newLogin)
		{
			this.session = session;
			this.oldLogin = oldLogin;
			this.password = password;
			this.newLogin = newLogin;
		}
	}
}
