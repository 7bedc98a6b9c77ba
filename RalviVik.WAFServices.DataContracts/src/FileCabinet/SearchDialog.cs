using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet 
{
    /// <summary>
    /// Represents a search dialog
    /// </summary>
    [DataContract(Name = "SearchDialog", Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class SearchDialog : Dialog<SearchDialogHeader>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SearchDialog()
        {
        }

        /// <summary>
        /// returns a string that represents the current object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The prefix is placed in front of the text produced by Dialog<SearchDialogHeader>.
            return "Search " + base.ToString();
        }
    }
}
