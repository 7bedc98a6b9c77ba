/*
 * A license assigned to one user, adding the user's key and name and an extra filter rule on top
 * of License matching.
 */
using System;
using RalviVik.WAFServices.DataContracts.Common;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Organization.Licenses
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/license")]
    public class NamedLicense : License
    {
        #region Public Properties

        [DataMember]
        public Guid UserID { get; internal set; }

        [DataMember]
        public string UserName { get; internal set; }

        #endregion

        #region Customer API

        /// <summary>
        /// Starts from the License result, so a query that is not a LicenseQuery stays false.
        /// IncludeNamedLicenses false excludes every named license; true or null leaves the base
        /// result. Example: matching product but IncludeNamedLicenses false gives false.
        /// </summary>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            bool bRes = base.IsSuitedToQuery(query);

            LicenseQuery licQuery = query as LicenseQuery;
            if (licQuery == null)
                return bRes;

            if (licQuery.IncludeNamedLicenses.HasValue)
                bRes &= licQuery.IncludeNamedLicenses.Value;

            return bRes;
        }

        public override string ToString()
        {
            return string.Format("Named {0}, userKey: {1}, userName: {2}", base.ToString(), this.UserID, this.UserName);
        }
        #endregion
    }
}
