using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class DocumentLinkHeader : RalviVik.WAFServices.DataContracts.Common.SettingsHeader
    {
        #region Construction

        public DocumentLinkHeader()
        {
        }

        #endregion

        [DataMember]
        public Guid FileCabinetGuid
        {
            get;
            set;
        }

        public override string ToString()
        {
            return String.Format(base.ToString() + ", FileCabinetGuid({0})", FileCabinetGuid);
        }

        /// <summary>
        /// Determines whether this instance is suited to the specified query.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns>
        /// 	<c>true</c> if [is suited to query] [the specified query]; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            // This applies the same null-matches-all cabinet rule as DialogHeader.
            // Non-DocumentLinkQuery queries use only the base check.
            bool res = base.IsSuitedToQuery(query);
            DocumentLinkQuery qquery = query as DocumentLinkQuery;
            if (qquery == null)
                return res;

            res &= (qquery.FileCabinetGuid == null ||
                   ((FileCabinetGuid == qquery.FileCabinetGuid) && (qquery.FileCabinetGuid != null)
                   ));

            return res;
        }
    }
}
