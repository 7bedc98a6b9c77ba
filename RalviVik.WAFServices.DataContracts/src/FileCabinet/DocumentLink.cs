/*
 * Serializable document-link setting that combines a header from the DWHeaderSetting base, a
 * Filter, and a target file cabinet, result list and TargetFilter. Headers of this kind are
 * matched against a DocumentLinkQuery by DocumentLinkHeader.IsSuitedToQuery.
 */
using System;
using System.Runtime.Serialization;

using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.Filter;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class DocumentLink : DWHeaderSetting<DocumentLinkHeader>
    {
        #region Construction

        public DocumentLink()
        {
        }

        #endregion

        [DataMember]
        public SearchFilter Filter
        {
            get;
            set;
        }

        [DataMember]
        public Guid TargetFileCabinet
        {
            get;
            set;
        }

        [DataMember]
        public Guid TargetResultList
        {
            get;
            set;
        }

        [DataMember]
        public SearchFilter TargetFilter
        {
            get;
            set;
        }

        public override string ToString()
        {
            // Prints only the header, whose ToString adds the file cabinet Guid to the base text.
            // Filters and targets are omitted.
            return String.Format("Document Link \n    Header:\n        {0}", Header);
        }
    }
}
