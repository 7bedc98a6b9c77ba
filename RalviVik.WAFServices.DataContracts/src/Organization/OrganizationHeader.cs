/*
 * Header of organization settings, adding a list of company names to the SettingsHeader fields;
 * OrganizationSettings uses it as its header type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.Organization
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/organization")]
    public class OrganizationHeader : SettingsHeader
    {
        #region Ctor
        public OrganizationHeader() : base()
        {
            // Nothing to initilize
        }

        #endregion

        #region Public Properties

        [DataMember]
        public List<string> CompanyNames { get; set; }

        #endregion

        #region Base Members

        /// <summary>
        /// Returns exactly the SettingsHeader result; the OrganizationQuery cast adds no condition,
        /// and CompanyNames takes no part in matching.
        /// </summary>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            bool bResult = base.IsSuitedToQuery(query);

            OrganizationQuery orgQuery = query as OrganizationQuery;
            if (orgQuery == null)
                return bResult;

            return bResult;
        }

        public override string ToString()
        {
            return string.Format("Organizaton " + base.ToString());
        }
        #endregion
    }


}
