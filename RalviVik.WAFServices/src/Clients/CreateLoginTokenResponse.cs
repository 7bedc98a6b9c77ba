using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName="CreateLoginTokenResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[DebuggerStepThrough()]
	public class CreateLoginTokenResponse
	{
		
		[MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
		public string CreateLoginTokenResult;
		
		public CreateLoginTokenResponse()
		{
		}
		
		public CreateLoginTokenResponse(string CreateLoginTokenResult)
		{
			this.CreateLoginTokenResult = CreateLoginTokenResult;
		}
	}
}
