using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents a store dialog
    /// </summary>
    [DataContract(Name = "StoreDialog", Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class StoreDialog : Dialog<StoreDialogHeader>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public StoreDialog()
        {
        }

        /// <summary>
        /// returns a string that represents the current object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The prefix is prepended to the base dialog text.
            return "Store " + base.ToString();
        }
    }
}
