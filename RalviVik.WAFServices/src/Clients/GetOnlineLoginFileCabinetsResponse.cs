using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.Clients
{
	[MessageContract(WrapperName="GetOnlineLoginFileCabinetsResponse", WrapperNamespace="http://dev.ralvivik.com/services/settings", IsWrapped=true)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class GetOnlineLoginFileCabinetsResponse
	{
		
		[MessageBodyMemberAttribute(Namespace="http://dev.ralvivik.com/services/settings", Order=0)]
		public Dictionary<System.Guid, ObservableCollection<FileCabinetHeader>> GetOnlineLoginFileCabinetsResult;
		
		public GetOnlineLoginFileCabinetsResponse()
		{
		}
		
		public GetOnlineLoginFileCabinetsResponse(Dictionary<System.Guid, ObservableCollection<FileCabinetHeader>> GetOnlineLoginFileCabinetsResult)
		{
			this.GetOnlineLoginFileCabinetsResult = GetOnlineLoginFileCabinetsResult;
		}
	}
}
