using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName="GetOnlineLoginsByEMailResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class GetOnlineLoginsByEMailResponse
	{
		
		[MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
		public ObservableCollection<string> GetOnlineLoginsByEMailResult;
		
		public GetOnlineLoginsByEMailResponse()
		{
		}
		
		public GetOnlineLoginsByEMailResponse(ObservableCollection<string> GetOnlineLoginsByEMailResult)
		{
			this.GetOnlineLoginsByEMailResult = GetOnlineLoginsByEMailResult;
		}
	}
}
