using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName="CreateLoginToken", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[DebuggerStepThrough()]
	public class CreateLoginTokenRequest
	{
		
		[MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
		public ClientServiceSession session;

		[MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
		public TokenDetails details;
		
		public CreateLoginTokenRequest()
		{
		}
		
		public CreateLoginTokenRequest(ClientServiceSession session, TokenDetails details)
		{
			this.session = session;
			this.details = details;
		}
	}
}
