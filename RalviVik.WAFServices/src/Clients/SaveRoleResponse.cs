using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Resources;
using System.ComponentModel;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.UserManagement;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName = "SaveRoleResponse", WrapperNamespace = "http://dev.vendor.example/services/settings", IsWrapped = true)]
	[DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class SaveRoleResponse
	{
		public SaveRoleResponse()
		{
		}
	}
}
