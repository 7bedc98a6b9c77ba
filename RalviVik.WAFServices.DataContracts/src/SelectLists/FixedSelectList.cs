using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.SelectLists
{
    /// <summary>
    /// Represents a fixed select list
    /// </summary>
    [DataContract(Name = "FixedSelectList", Namespace = "http://dev.ralvivik.com/settings/organization")]
    public class FixedSelectList : SelectList
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FixedSelectList()
        {
        }

        /// <summary>
        /// The list is null until it is set, and an empty list is a different state from null.
        /// </summary>
        List<SelectListEntry> m_Entries;

        /// <summary>
        /// Gets, sets the entries of the select list
        /// </summary>
        [DataMember]
        public List<SelectListEntry> Entries
        {
            // The same list instance is returned, not a copy.
            get { return m_Entries; }
            set { m_Entries = value; }
        }

        /// <summary>
        /// returns a string that represents the current fixed select list
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // base.ToString() is passed as an argument, not as the format string, so braces in it
            // are safe here.
            return string.Format("Fixed {0}", base.ToString());
        }
    }
}
