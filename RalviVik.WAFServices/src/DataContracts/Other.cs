// Data types the settings service messages carry that no part of the tree holds; written from
// the proxy's messages and their callers, in the style of their siblings in 039 and 042.

using System;
using System.Runtime.Serialization;

namespace RalviVik.EMailArchivingService.Settings
{
    /// <summary>
    /// An IMAP server as GetImapServers returns it; ImapConnection.ImapServerGuid refers to it, and
    /// ImapServerQuery filters on its URL and Active.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
    public class ImapServer
    {
        [DataMember]
        public Guid Guid { get; set; }

        [DataMember]
        public string ServerURL { get; set; }

        [DataMember]
        public bool Active { get; set; }
    }
}

namespace RalviVik.WAFServices.DataContracts.WebBaskets
{
    /// <summary>
    /// A Tuple&lt;string, string&gt; as the data contract serializer writes it (GetDocTypeSuggestions).
    /// </summary>
    [DataContract(Name = "TupleOfstringstring", Namespace = "http://schemas.datacontract.org/2004/07/System")]
    public class TupleOfstringstring
    {
        [DataMember]
        public string m_Item1 { get; set; }

        [DataMember]
        public string m_Item2 { get; set; }
    }
}

namespace RalviVik.WAFServices.DataContracts.WorkflowService
{
    /// <summary>
    /// Known types of the workflow service contract (IWorkflowService); their members are not
    /// known from any caller.
    /// </summary>
    [DataContract(Namespace = URLConstants.WorkflowManagementServiceNamespace)]
    public class DBWorkflowStatus
    {
    }

    [DataContract(Namespace = URLConstants.WorkflowManagementServiceNamespace)]
    public class DWRequestLiteStatus
    {
    }
}
