using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Resources;
using System.ComponentModel;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.UserManagement;
using System.Collections.ObjectModel;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName = "GetGroupHeadersResponse", WrapperNamespace = "http://dev.vendor.example/services/settings", IsWrapped = true)]
	[DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class GetGroupHeadersResponse
	{
		[MessageBodyMemberAttribute(Namespace = "http://dev.vendor.example/services/settings", Order = 0)]
		public ObservableCollection<GroupHeader> GetGroupHeadersResult;

		public GetGroupHeadersResponse()
		{
		}

		public GetGroupHeadersResponse(ObservableCollection<GroupHeader> GetGroupHeadersResult)
		{
			this.GetGroupHeadersResult = GetGroupHeadersResult;
		}
	}
}
