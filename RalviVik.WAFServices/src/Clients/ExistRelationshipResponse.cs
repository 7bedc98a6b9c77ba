using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Resources;
using System.ComponentModel;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Relations;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName = "ExistRelationshipResponse", WrapperNamespace = "http://dev.vendor.example/services/settings", IsWrapped = true)]
	[DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class ExistRelationshipResponse
	{
		[MessageBodyMemberAttribute(Namespace = "http://dev.vendor.example/services/settings", Order = 0)]
		public bool ExistRelationshipResult;

		public ExistRelationshipResponse()
		{
		}

		public ExistRelationshipResponse(bool ExistRelationshipResult)
		{
			this.ExistRelationshipResult = ExistRelationshipResult;
		}
	}
}
