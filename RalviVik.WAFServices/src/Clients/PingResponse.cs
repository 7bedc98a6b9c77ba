using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName="PingResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class PingResponse
	{
		
		public PingResponse()
		{
		}
	}
}
