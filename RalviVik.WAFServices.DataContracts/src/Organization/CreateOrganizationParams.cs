/*
 * Bundles what is sent to create an organization: license text, a newly generated Guid, an
 * optional logging connection Guid and the administrator parameters. The constructor fills the
 * license and a fresh Guid, and the administrator object already exists after construction, so
 * callers can set its fields directly.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Organization
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/organization")]
    public class CreateOrganizationParams
    {
        #region ctor

        public CreateOrganizationParams(string licenseContent)
        {
            this.LicenseContent = licenseContent;
            this.Guid = System.Guid.NewGuid();
        }

        #endregion

        #region Public Properties
        [DataMember]
        public string LicenseContent { get; internal set; }

        [DataMember]
        public Guid Guid { get; set; }

        [DataMember]
        public Guid? LoggingConnectionGuid { get; set; }

        #endregion

        /// <summary>
        /// DataContractSerializer runs neither constructors nor field initializers, so on a
        /// deserialized instance this value comes only from the payload.
        /// </summary>
        private CreateOrganizationAdminParams m_AdministratorParams = new CreateOrganizationAdminParams();
        [DataMember]
        public CreateOrganizationAdminParams AdministratorParams
        {
            get
            {
                return m_AdministratorParams;
            }
            set
            {
                m_AdministratorParams = value;
            }
        }
    }
}
