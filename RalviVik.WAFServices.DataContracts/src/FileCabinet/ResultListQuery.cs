using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents a query that can be used to get a ResultListHeader
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class ResultListQuery : ResultDialogQuery
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ResultListQuery()
        {
        }
    }
}
