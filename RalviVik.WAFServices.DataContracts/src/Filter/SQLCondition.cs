using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Filter
{
    /// <summary>
    /// Represents a search condition that is defined by a SQL where clause
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filter")]
    public class SQLCondition : ISearchCondition
    {
        /// <summary>
        /// The clause is kept as a raw string; nothing in this class checks or escapes it.
        /// </summary>
        string m_SQLWhereClause;

        /// <summary>
        /// Constructor
        /// </summary>
        public SQLCondition()
        {
        }

        /// <summary>
        /// Gets, sets the SQL where clause 
        /// </summary>
        [DataMember]
        public string SQLWhereClause
        {
            get { return m_SQLWhereClause; }
            set { m_SQLWhereClause = value; }
        }
    }
}
