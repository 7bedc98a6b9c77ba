using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Resources;
using System.ComponentModel;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.UserManagement;
using RalviVik.WAFServices.DataContracts.SettingsService;

namespace RalviVik.WAFServices.Clients
{
    [MessageContract(WrapperName = "DeleteGroups", WrapperNamespace = "http://dev.vendor.example/services/settings", IsWrapped = true)]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class DeleteGroupsRequest
    {
        
        [MessageBodyMemberAttribute(Namespace = "http://dev.vendor.example/services/settings", Order = 0)]
        public ClientServiceSession session;

        [MessageBodyMemberAttribute(Namespace = "http://dev.vendor.example/services/settings", Order = 1)]
        public GroupQuery query;

        [MessageBodyMemberAttribute(Namespace = "http://dev.vendor.example/services/settings", Order = 2)]
        public DeleteFlags flags;
        
        public DeleteGroupsRequest()
        {
        }
        
        public DeleteGroupsRequest(ClientServiceSession session, GroupQuery query, DeleteFlags flags)
        {
            this.session = session;
            this.query = query;
            this.flags = flags;
        }
    }
}
