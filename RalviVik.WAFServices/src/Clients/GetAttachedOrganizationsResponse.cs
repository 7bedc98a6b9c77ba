using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName="GetAttachedOrganizationsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[DebuggerStepThrough()]
	public class GetAttachedOrganizationsResponse
	{
		
		[MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
		public ObservableCollection<OrganizationHeader> GetAttachedOrganizationsResult;
		
		public GetAttachedOrganizationsResponse()
		{
		}
		
		public GetAttachedOrganizationsResponse(ObservableCollection<OrganizationHeader> GetAttachedOrganizationsResult)
		{
			this.GetAttachedOrganizationsResult = GetAttachedOrganizationsResult;
		}
	}
}
