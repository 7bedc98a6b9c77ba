using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents the dialog header of the task list dialog
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class TaskListHeader : ResultDialogHeader
    {	        
        /// <summary>
        /// Constructor
        /// </summary>
        public TaskListHeader()
        {
        }

        /// <summary>
        /// Checks if the header can be used for the specified query
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            // This cast is to ResultListQuery, not TaskListQuery, so a TaskListQuery takes the
            // null branch.
            bool baseSuited = base.IsSuitedToQuery(query);

            ResultListQuery listQuery = query as ResultListQuery;

            // Both branches return the base result, so which query type arrives does not change
            // the outcome here.
            if (listQuery == null)
                return baseSuited;

            return baseSuited;
        }

        /// <summary>
        /// returns a string that represents the current object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The whole text acts as the format string, so braces in the base text would make
            // string.Format throw.
            return string.Format("Task List " + base.ToString());
        }
    }
}
