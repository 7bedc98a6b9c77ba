using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Resources;
using System.ComponentModel;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Relations;

namespace RalviVik.WAFServices.Clients
{
    [MessageContract(WrapperName = "ExistRelationship", WrapperNamespace = "http://dev.vendor.example/services/settings", IsWrapped = true)]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class ExistRelationshipRequest
    {
        
        [MessageBodyMemberAttribute(Namespace = "http://dev.vendor.example/services/settings", Order = 0)]
        public ClientServiceSession session;

        [MessageBodyMemberAttribute(Namespace = "http://dev.vendor.example/services/settings", Order = 1)]
        public Relationship relation;
        
        public ExistRelationshipRequest()
        {
        }
        
        public ExistRelationshipRequest(ClientServiceSession session, Relationship relation)
        {
            this.session = session;
            this.relation = relation;
        }
    }
}
