using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents an info dialog
    /// </summary>
    [DataContract(Name = "InfoDialog", Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class InfoDialog : Dialog<InfoDialogHeader>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public InfoDialog()
        {
        }

        /// <summary>
        /// returns a string that represents the current object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The prefix is prepended to the base text, so the full string reads from the most
            // derived dialog type outward to whatever the base class adds.
            return "Result Info " + base.ToString();
        }
    }
}
