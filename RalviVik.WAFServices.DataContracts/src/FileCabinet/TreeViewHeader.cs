using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents the dialog header of the treeview dialog
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class TreeViewHeader : ResultDialogHeader
    {	        
        /// <summary>
        /// Constructor
        /// </summary>
        public TreeViewHeader()
        {
        }

        /// <summary>
        /// Checks if the header can be used for the specified query
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            // A TreeViewQuery adds no criteria, so the outcome always equals the
            // ResultDialogHeader check.
            bool baseSuited = base.IsSuitedToQuery(query);

            TreeViewQuery treeQuery = query as TreeViewQuery;

            if (treeQuery == null)
                return baseSuited;

            return baseSuited;
        }

        /// <summary>
        /// returns a string that represents the current object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The concatenated text is used as the format string, so braces in it would make
            // string.Format throw.
            return string.Format("Tree View " + base.ToString());
        }
    }
}
