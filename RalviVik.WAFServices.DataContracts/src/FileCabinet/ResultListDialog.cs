using System.Runtime.Serialization;
using System.Collections.Generic;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents a result list dialog
    /// </summary>
    [DataContract(Name = "ResultListDialog", Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class ResultListDialog : ResultDialog<ResultListHeader>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ResultListDialog()
        {
        }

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
            // ToString only names the dialog; Options, Viewer, SortOrder and Functions are not
            // included in the text.
            return "Result List " + base.ToString();
        }
    }
}
