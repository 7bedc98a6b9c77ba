using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents the dialog header of the search dialog
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class SearchDialogHeader : DialogHeader
    {	
        /// <summary>
        /// This defaults to Guid.Empty until it is set or deserialized.
        /// </summary>
        Guid m_ResultListGuid;

        /// <summary>
        /// Constructor
        /// </summary>
        public SearchDialogHeader()
        {
        }

        /// <summary>
        /// Gets, sets the result list that is attached to this search dialog
        /// </summary>
        [DataMember]
        public Guid ResultListGuid
        {
            get { return m_ResultListGuid; }
            set { m_ResultListGuid = value; }
        }

        /// <summary>
        /// Checks if the header can be used for the specified query
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            bool baseSuited = base.IsSuitedToQuery(query);

            SearchDialogQuery searchQuery = query as SearchDialogQuery;

            if (searchQuery == null)
                return baseSuited;

            // When the query gives no result list, any header matches. When it does, the Guids
            // must be equal; for example, a query with Guid.Empty matches only headers whose list
            // is unset.
            baseSuited &= searchQuery.ResultListGuid.HasValue ?
                searchQuery.ResultListGuid.Value == this.ResultListGuid :
                true;

            return baseSuited;
        }

        /// <summary>
        /// returns a string that represents the current object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The base text goes into the format string while ResultListGuid is filled into {0},
            // so a brace in the base text would break the formatting.
            return string.Format("Search Dialog " + base.ToString() + 
                ", ResultListGuid({0})", ResultListGuid);
        }
    }
}
