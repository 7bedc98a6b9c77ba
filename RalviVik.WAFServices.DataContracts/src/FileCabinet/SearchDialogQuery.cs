using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents a query that can be used to get a SearchDialogHeader
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class SearchDialogQuery : DialogQuery
    {
        /// <summary>
        /// There is no DataMember on this member, so DataContractSerializer leaves it out and a
        /// deserialized query always has null here.
        /// </summary>
        Nullable<Guid> m_ResultList;

        /// <summary>
        /// Constructor
        /// </summary>
        public SearchDialogQuery()
        {
        }

        /// <summary>
        /// Gets, sets the result list that is attached to the search dialog
        /// </summary>
        public Nullable<Guid> ResultListGuid 
        {
            // A null value means "any result list" to SearchDialogHeader.IsSuitedToQuery.
            get { return m_ResultList; }
            set { m_ResultList = value; }
        }
    }
}
