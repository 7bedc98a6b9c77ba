using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.SelectLists
{
    /// <summary>
    /// Represents a select list header
    /// </summary>
    [DataContract(Namespace="http://dev.ralvivik.com/settings/organization")]
    public class SelectListHeader : Common.SettingsHeader
    {
        /// <summary>
        /// This defaults to the enum value 0.
        /// </summary>
        SelectListTypes m_SelectListType;

        /// <summary>
        /// Constructor
        /// </summary>
        public SelectListHeader()
        {
        }

        /// <summary>
        /// Gets, sets the select list type
        /// </summary>
        [DataMember]
        public SelectListTypes Type
        {
            get { return m_SelectListType; }
            set { m_SelectListType = value; }
        }

        /// <summary>
        /// returns a string that represents the current select list header
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The format string has an extra closing parenthesis after Type, and it appears in the
            // output.
            return string.Format("Select list {0}, Type({1}))",
                base.ToString(), Type);
        }

        /// <summary>
        /// Checks if the current select list header suites to this query
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            bool baseApplied = base.IsSuitedToQuery(query);
            // The query is matched by type, so other query types are judged by the base criteria
            // alone.
            SelectListQuery selectListQuery = query as SelectListQuery;

            if (selectListQuery == null)
                return baseApplied;

            // When Type is null, every list type passes; when it is set, the types must be equal.
            baseApplied &= selectListQuery.Type.HasValue ? selectListQuery.Type.Value == Type : true;

            return baseApplied;
        }
    }
}
