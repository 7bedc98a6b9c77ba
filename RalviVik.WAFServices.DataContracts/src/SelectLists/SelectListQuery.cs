using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.SelectLists
{
    /// <summary>
    /// Specifies criterion for a SelectListHeader
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/organization")]
    public class SelectListQuery : SettingsQuery
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SelectListQuery()
        {
        }

        /// <summary>
        /// A null value means no type filter.
        /// </summary>
        Nullable<SelectListTypes> m_SelectListType;

        /// <summary>
        /// Gets, sets the type of the select list
        /// </summary>
        [DataMember]
        public Nullable<SelectListTypes> Type
        {
            get { return m_SelectListType; }
            set { m_SelectListType = value; }
        }

        /// <summary>
        /// Gets, sets if the query contains conditions or is empty
        /// </summary>
        public override bool ContainsCondition
        {
            get
            {
                // Setting Type makes the query count as conditional even when the base query is
                // empty.
                return base.ContainsCondition ||
                    Type.HasValue;
            }
        }
    }
}
