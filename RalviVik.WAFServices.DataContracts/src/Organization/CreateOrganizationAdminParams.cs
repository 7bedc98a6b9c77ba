/*
 * Holds the name, password and database name for an organization's administrator, serialized as a
 * data contract and nested inside CreateOrganizationParams.
 */
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Organization
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/organization")]
    public class CreateOrganizationAdminParams
    {
        #region Public Properties

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string DBName { get; set; }

        #endregion
    }
}
