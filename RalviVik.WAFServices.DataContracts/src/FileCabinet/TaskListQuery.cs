using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents a query that can be used to get a TaskListHeader
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class TaskListQuery : ResultDialogQuery
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TaskListQuery()
        {
        }
    }
}
