using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents a query that can be used to get a TreeViewHeader
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class TreeViewQuery : ResultDialogQuery
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TreeViewQuery()
        {
        }
    }
}
