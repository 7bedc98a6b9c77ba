/*
 * Carries a serializable query for global document types that adds no criteria of its own, so
 * ContainsCondition simply passes on the base SettingsQuery result.
 */
using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Organization;

namespace RalviVik.WAFServices.DataContracts.Organization
{
    [Serializable]
    [DataContract( Namespace = "http://dev.ralvivik.com/settings/organization" )]
    public class GlobalDocumentTypeQuery : SettingsQuery
    {
        #region Constructors

        public GlobalDocumentTypeQuery()
        {
        }

        #endregion

        #region Overrides of SettingsQuery

        public override bool ContainsCondition
        {
            get { return base.ContainsCondition; }
        }

        #endregion
    }
}
