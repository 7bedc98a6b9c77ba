using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName="DeAttachOnlineLogin", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[DebuggerStepThrough()]
	public class DeAttachOnlineLoginRequest
	{
		
		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
		public ClientServiceSession session;

		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
		public string login;

		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
		public string password;
		
		public DeAttachOnlineLoginRequest()
		{
		}
		
		public DeAttachOnlineLoginRequest(ClientServiceSession session, string login, string password)
		{
			this.session = session;
			this.login = login;
			this.password = password;
		}
	}
}
