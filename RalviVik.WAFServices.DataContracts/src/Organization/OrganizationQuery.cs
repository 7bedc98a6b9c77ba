/*
 * Query type for organization settings; it adds no filter fields, and ContainsCondition reports
 * only what SettingsQuery reports.
 */
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.Organization
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/organization")]
    public class OrganizationQuery : SettingsQuery
    {
        #region Base Members

        public override bool ContainsCondition
        {
            get
            {
                return base.ContainsCondition;
            }
        }
        #endregion
    }
}
