using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents the dialog header of the store dialog
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class StoreDialogHeader : DialogHeader
    {	        
        /// <summary>
        /// Constructor
        /// </summary>
        public StoreDialogHeader()
        {
        }

        /// <summary>
        /// Checks if the header can be used for the specified query
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            // A StoreDialogQuery adds no criteria, so the base check alone decides the outcome.
            bool baseSuited = base.IsSuitedToQuery(query);

            StoreDialogQuery storeQuery = query as StoreDialogQuery;

            if (storeQuery == null)
                return baseSuited;

            return baseSuited;
        }

        /// <summary>
        /// returns a string that represents the current object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The combined text is used as the format string, so braces in the base text would
            // make string.Format throw.
            return string.Format("Store Dialog " + base.ToString());
        }
    }
}
