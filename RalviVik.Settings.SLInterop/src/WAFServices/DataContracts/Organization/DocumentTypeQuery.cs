/*
 * Carries a serializable query for document types: three optional GUID criteria (organization,
 * global document type and dialog) sit on top of whatever the base SettingsQuery holds. A null
 * criterion sets no filter. DocumentType.IsSuitedToQuery compares each criterion that has a value
 * with its own GUID and skips the null ones.
 */
using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.DataContracts.Organization
{
    [Serializable]
    [DataContract( Namespace = "http://dev.ralvivik.com/settings/organization" )]
    public class DocumentTypeQuery : SettingsQuery
    {
        #region Constructors

        public DocumentTypeQuery()
        {
        }

        #endregion

        #region Overrides of SettingsQuery

        private Guid? m_organization;

        [DataMember]
        public Guid? Organization
        {
            get { return m_organization; }
            set { m_organization = value; }
        }

        private Guid? m_globalDocType;

        [DataMember]
        public Guid? GlobalDocType
        {
            get { return m_globalDocType; }
            set { m_globalDocType = value; }
        }

        private Guid? m_dialog;

        [DataMember]
        public Guid? Dialog
        {
            get { return m_dialog; }
            set { m_dialog = value; }
        }

        public override bool ContainsCondition
        {
            // True if any one source holds a condition: with only Dialog set it is true even when
            // the base has none; with all three null it returns whatever the base returns.
            get { return base.ContainsCondition || Organization.HasValue || GlobalDocType.HasValue || Dialog.HasValue; }
        }

        #endregion
    }
}
