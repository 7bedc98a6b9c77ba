using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName="ExistOnlineLoginResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[DebuggerStepThrough()]
	public class ExistOnlineLoginResponse
	{
		
		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
		public bool ExistOnlineLoginResult;
		
		public ExistOnlineLoginResponse()
		{
		}
		
		public ExistOnlineLoginResponse(bool ExistOnlineLoginResult)
		{
			this.ExistOnlineLoginResult = ExistOnlineLoginResult;
		}
	}
}
