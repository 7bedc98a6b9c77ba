using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents the dialog header of the info dialog
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class InfoDialogHeader : DialogHeader
    {	        
        /// <summary>
        /// Constructor
        /// </summary>
        public InfoDialogHeader()
        {
        }

        /// <summary>
        /// Checks if the header can be used for the specified query
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            // The base check runs first so every shared criterion still applies; a query of any
            // other type gets exactly the base result.
            bool baseSuited = base.IsSuitedToQuery(query);

            // An InfoDialogQuery adds no criteria of its own, so both branches return the base
            // result unchanged.
            InfoDialogQuery infoQuery = query as InfoDialogQuery;

            if (infoQuery == null)
                return baseSuited;

            return baseSuited;
        }

        /// <summary>
        /// returns a string that represents the current object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The whole text is passed as the format string, so a brace inside the base text would
            // make string.Format throw a FormatException.
            return string.Format("Info Dialog " + base.ToString());
        }
    }
}
