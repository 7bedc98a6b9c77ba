using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Resources;
using System.ComponentModel;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Relations;
using System.Collections.ObjectModel;

namespace RalviVik.WAFServices.Clients
{
    [MessageContract(WrapperName = "AddRelationships", WrapperNamespace = "http://dev.vendor.example/services/settings", IsWrapped = true)]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class AddRelationshipsRequest
    {
        
        [MessageBodyMemberAttribute(Namespace = "http://dev.vendor.example/services/settings", Order = 0)]
        public ClientServiceSession session;

        [MessageBodyMemberAttribute(Namespace = "http://dev.vendor.example/services/settings", Order = 1)]
        public ObservableCollection<Relationship> relations;
        
        public AddRelationshipsRequest()
        {
        }
        
        public AddRelationshipsRequest(ClientServiceSession session, ObservableCollection<Relationship> relations)
        {
            this.session = session;
            this.relations = relations;
        }
    }
}
