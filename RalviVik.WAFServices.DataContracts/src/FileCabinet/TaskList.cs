using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using RalviVik.WAFServices.DataContracts.Filter;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents a task list
    /// </summary>
    [DataContract(Name = "TaskList", Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class TaskList : ResultDialog<TaskListHeader>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TaskList()
        {
        }

        /// <summary>
        /// Gets, sets the filter that specifies the tasks to show
        /// </summary>
        [DataMember]
        public SearchFilter Filter { get; set; }

        /// <summary>
        /// refresh interval for the Tasklist in seconds
        /// </summary>
        [DataMember]
        public UInt32? RefreshInterval { get; set; }

        /// <summary>
        /// Gets, sets the display options for the result list
        /// </summary>
        [DataMember]
        public RLOptions Options { get; set; }

        /// <summary>
        /// Gets, sets the viewer options
        /// </summary>
        [DataMember]
        public ViewerOptions Viewer { get; set; }

        /// <summary>
        /// Gets, sets the list that describes the sorting of the statements
        /// in the result list
        /// </summary>
        [DataMember]
        public List<ResultListSortField> SortOrder { get; set; }

        /// <summary>
        /// Gets, sets functions that can be called by the user for all documents in the result list
        /// </summary>
        [DataMember]
        public List<ResultListFunction> Functions { get; set; }

        /// <summary>
        /// returns a string that represents the current object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The text names only the type; Filter, RefreshInterval and the list settings are left
            // out.
            return "Task List " + base.ToString();
        }
    }
}
