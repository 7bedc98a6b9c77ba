using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName="ChangeOnlineLoginPassword", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class ChangeOnlineLoginPasswordRequest
	{
		
		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
		public ClientServiceSession session;

		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
		public string login;

		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=2)]
		public string newPassword;
		
		public ChangeOnlineLoginPasswordRequest()
		{
		}
		
		public ChangeOnlineLoginPasswordRequest(ClientServiceSession session, string login, string newPassword)
		{
			this.session = session;
			this.login = login;
			this.newPassword = newPassword;
		}
	}
}
