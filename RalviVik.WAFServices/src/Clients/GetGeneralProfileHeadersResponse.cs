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
	[MessageContract(WrapperName = "GetGeneralProfileHeadersResponse", WrapperNamespace = "http://dev.vendor.example/services/settings", IsWrapped = true)]
	[DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class GetGeneralProfileHeadersResponse
	{
		[MessageBodyMemberAttribute(Namespace = "http://dev.vendor.example/services/settings", Order = 0)]
		public ObservableCollection<GeneralProfileHeader> GetGeneralProfileHeadersResult;

		public GetGeneralProfileHeadersResponse()
		{
		}

		public GetGeneralProfileHeadersResponse(ObservableCollection<GeneralProfileHeader> GetGeneralProfileHeadersResult)
		{
			this.GetGeneralProfileHeadersResult = GetGeneralProfileHeadersResult;
		}
	}
}
