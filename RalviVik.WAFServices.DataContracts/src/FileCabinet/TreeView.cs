using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents a tree view
    /// </summary>
    [DataContract(Name = "TreeView", Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class TreeView : ResultDialog<TreeViewHeader>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TreeView()
        {
        }

        /// <summary>
        /// Gets, sets the store dialog guid that has to be used for creating the tab
        /// </summary>
        [DataMember]
        public Guid StoreDialog { get; set; }

        /// <summary>
        /// returns a string that represents the current object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // StoreDialog is not part of the string; an empty Guid there is not flagged.
            return "Tree View " + base.ToString();
        }
    }
}
