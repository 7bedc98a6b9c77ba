using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Filter
{
    /// <summary>
    /// Represents a search condition that uses a field name and a value
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filter")]
    public class SimpleCondition : ISearchCondition
    {
        /// <summary>
        /// The list is created empty at construction, but deserialization skips initializers, so
        /// the property can be null when Conditions is missing from the payload.
        /// </summary>
        List<SearchItem> m_SearchConditions = new List<SearchItem>();

        /// <summary>
        /// Constructor
        /// </summary>
        public SimpleCondition()
        {
        }

        /// <summary>
        /// Gets, sets the list of items that are used to create the condition
        /// </summary>
        [DataMember]
        public List<SearchItem> Conditions
        {
            // The list is returned directly, so callers edit the same instance that gets
            // serialized.
            get { return m_SearchConditions; }
            set { m_SearchConditions = value; }
        }
    }
}
