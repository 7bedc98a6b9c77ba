using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Resources;
using System.ComponentModel;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.UserManagement;

namespace RalviVik.WAFServices.Clients
{
    [MessageContract(WrapperName = "GetGroups", WrapperNamespace = "http://dev.vendor.example/services/settings", IsWrapped = true)]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class GetGroupsRequest
    {
        
        [MessageBodyMemberAttribute(Namespace = "http://dev.vendor.example/services/settings", Order = 0)]
        public ClientServiceSession session;

        [MessageBodyMemberAttribute(Namespace = "http://dev.vendor.example/services/settings", Order = 1)]
        public GroupQuery query;
        
        public GetGroupsRequest()
        {
        }
        
        public GetGroupsRequest(ClientServiceSession session, GroupQuery query)
        {
            this.session = session;
            this.query = query;
        }
    }
}
