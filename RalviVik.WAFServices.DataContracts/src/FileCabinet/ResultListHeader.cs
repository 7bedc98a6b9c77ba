using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents the dialog header of the result list dialog
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class ResultListHeader : ResultDialogHeader
    {	        
        /// <summary>
        /// Constructor
        /// </summary>
        public ResultListHeader()
        {
        }

        /// <summary>
        /// Checks if the header can be used for the specified query
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            // The base check, which includes the ResultDialogHeader rules, runs before the
            // list-specific test.
            bool baseSuited = base.IsSuitedToQuery(query);

            // A ResultListQuery carries no criteria of its own, so a matching query and any other
            // query both return the base result.
            ResultListQuery listQuery = query as ResultListQuery;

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
            // The combined text is used as the format string, so braces coming from the base text
            // would make string.Format throw.
            return string.Format("Result List " + base.ToString());
        }
    }
}
