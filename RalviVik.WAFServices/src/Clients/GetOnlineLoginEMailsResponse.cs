using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName="GetOnlineLoginEMailsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class GetOnlineLoginEMailsResponse
	{
		
		[MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
		public Dictionary<System.Guid, string> GetOnlineLoginEMailsResult;
		
		public GetOnlineLoginEMailsResponse()
		{
		}
		
		public GetOnlineLoginEMailsResponse(Dictionary<System.Guid, string> GetOnlineLoginEMailsResult)
		{
			this.GetOnlineLoginEMailsResult = GetOnlineLoginEMailsResult;
		}
	}
}
