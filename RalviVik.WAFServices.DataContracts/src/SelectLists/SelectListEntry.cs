using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.SelectLists
{
    /// <summary>
    /// Represents a select list entry
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/organization")]
    public class SelectListEntry
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SelectListEntry()
        {
        }

        /// <summary>
        /// The value is null until it is set.
        /// </summary>
        string m_Value; 
        /// <summary>
        /// Gets, sets the value of the select list entry
        /// </summary>
        [DataMember]
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
    }
}
