/*
 * Filter for licenses of one organization, checked against each license by License.IsSuitedToQuery
 * and NamedLicense.IsSuitedToQuery; every filter property left null imposes no condition.
 */
using System;
using System.Collections.Generic;
using RalviVik.WAFServices.DataContracts.Common;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Organization.Licenses
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/license")]
    public class LicenseQuery : DWQuery
    {
        #region Ctor
        public LicenseQuery(Guid organization)
            :base()
        {
            this.Organization = organization;
        }
        #endregion

        #region Properties
        [DataMember]
        public List<DWProductTypes> Products { get; set; }

        [DataMember]
        public LicenseExpirationType? ExpirationType { get; set; }

        [DataMember]
        public Guid Organization { get; set; }

        [DataMember]
        public bool? IncludeNamedLicenses { get; set; }

        #endregion

        #region Base Members
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is true when Products has at least one entry,
        /// or when ExpirationType or IncludeNamedLicenses is set; Organization alone never counts
        /// as a condition.
        /// </summary>
        public override bool ContainsCondition
        {
            get
            {
                return this.Products != null && this.Products.Count > 0
                   || this.ExpirationType.HasValue
                   || this.IncludeNamedLicenses.HasValue;
            }
        }

        #endregion
    }
}
