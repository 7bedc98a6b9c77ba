/*
 * Query for document-link settings that can narrow matches to one file cabinet.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class DocumentLinkQuery : SettingsQuery
    {
        #region Construction

        public DocumentLinkQuery()
        {
        }

        #endregion

        [DataMember]
        public Guid? FileCabinetGuid
        {
            get;
            set;
        }

        public override bool ContainsCondition
        {
            get
            {
                // A set FileCabinetGuid counts as a condition. When it is null,
                // DocumentLinkHeader.IsSuitedToQuery skips the cabinet check and keeps the base
                // result.
                return base.ContainsCondition || FileCabinetGuid != null;
            }
        }
    }
}
