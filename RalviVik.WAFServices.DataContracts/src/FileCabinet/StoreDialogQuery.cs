using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents a query that can be used to get a StoreDialogHeader
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class StoreDialogQuery : DialogQuery
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public StoreDialogQuery()
        {
        }
    }
}
