using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// This abstract header adds a file cabinet and a mobile flag to the base matching rules.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public abstract class DialogHeader : RalviVik.WAFServices.DataContracts.Common.SettingsHeader
    {
        #region Construction

        public DialogHeader()
        {
        }

        #endregion

        [DataMember]
        public Guid FileCabinetGuid
        {
            get;
            set;
        }

        [DataMember]
        public bool IsDefault
        {
            get;
            set;
        }

        /// <summary>
        /// Indecates if the dialog is usable on mobile devices (like smartphones)
        /// </summary>
        [DataMember]
        public bool UsableInMobileClients
        {
            get;
            set;
        }


        public override string ToString()
        {
            return String.Format(base.ToString() + ", FileCabinetGuid({0}), IsDefault({1})",
                                 FileCabinetGuid, IsDefault);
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
            // Base conditions are combined first. A query of a different type gets only the base
            // result.
            bool res = base.IsSuitedToQuery(query);
            DialogQuery qquery = query as DialogQuery;
            if (qquery == null)
                return res;

            // A null FileCabinetGuid in the query matches any cabinet; otherwise the Guids must be
            // equal. The inner non-null test is already implied by the outer check.
            res &= (qquery.FileCabinetGuid == null ||
                   ((FileCabinetGuid == qquery.FileCabinetGuid) && (qquery.FileCabinetGuid != null)
                   ));

            // The same rule holds here: a null query flag matches both mobile and non-mobile
            // dialogs.
            res &= (qquery.UsableInMobileClients == null || ((UsableInMobileClients == qquery.UsableInMobileClients) && (qquery.UsableInMobileClients != null)));

            return res;
        }
    }
}
