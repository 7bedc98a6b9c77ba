using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Filter
{
    /// <summary>
    /// Represents a search filter
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filter")]
    [KnownType(typeof(ISearchCondition))]
    [KnownType(typeof(SimpleCondition))]
    [KnownType(typeof(SQLCondition))]
    public class SearchFilter
    {
        /// <summary>
        /// This defaults to the enum value 0 when it is not set.
        /// </summary>
        FilterCombineLogic m_Logic;
        /// <summary>
        /// The KnownType attributes on the class let the serializer resolve the concrete
        /// SimpleCondition or SQLCondition assigned to this field.
        /// </summary>
        ISearchCondition m_Condition;

        /// <summary>
        /// Constructor
        /// </summary>
        public SearchFilter()
        {
        }

        /// <summary>
        /// Gets, sets the logic how to combine the conditions of the filter
        /// </summary>
        [DataMember]
        public FilterCombineLogic Logic
        {
            get { return m_Logic; }
            set { m_Logic = value; }
        }

        /// <summary>
        /// Gets, sets search condition
        /// </summary>
        [DataMember]
        public ISearchCondition Condition
        {
            get { return m_Condition; }
            set { m_Condition = value; }
        }
    }
}
