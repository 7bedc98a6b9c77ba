using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents a query that can be used to get an InfoDialogHeader
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class InfoDialogQuery : DialogQuery
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public InfoDialogQuery()
        {
        }
    }
}
