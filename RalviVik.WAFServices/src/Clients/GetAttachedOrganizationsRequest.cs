using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName="GetAttachedOrganizations", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[DebuggerStepThrough()]
	public class GetAttachedOrganizationsRequest
	{
		
		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
		public ClientServiceSession session;

		[MessageBodyMember(Namespace="http://dev.ralvivik.com/services/settings", Order=1)]
		public string login;
		
		public GetAttachedOrganizationsRequest()
		{
		}
		
		public GetAttachedOrganizationsRequest(ClientServiceSession session, string login)
		{
			this.session = session;
			this.login = login;
		}
	}
}
