using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Filter
{
    /// <summary>
    /// Represents a search item (combination of a field name and a value)
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filter")]
    public class SearchItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SearchItem()
        {
        }

        /// <summary>
        /// Both fields stay null until they are set.
        /// </summary>
        string m_Field;
        string m_Value;

        /// <summary>
        /// Gets, sets the field name that will be set for this search item
        /// </summary>
        [DataMember]
        public string Field
        {
            get { return m_Field; }
            set { m_Field = value; }
        }

        /// <summary>
        /// Gets, sets the value that will be set for this field
        /// </summary>
        [DataMember]
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
    }
}
