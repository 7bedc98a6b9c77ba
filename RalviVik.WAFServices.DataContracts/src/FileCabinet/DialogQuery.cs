using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class DialogQuery : SettingsQuery, IUsageQuery
    {
        #region Construction

        public DialogQuery()
        {
            // By default a query returns only assigned dialogs.
            QueryUsage = QueryUsage.ShowOnlyAssigned;
        }

        #endregion

        [DataMember]
        public Guid? FileCabinetGuid
        {
            get;
            set;
        }

        /// <summary>
        /// Indecates if the dialog should be usable on mobile devices (like smartphones)
        /// </summary>
        [DataMember]
        public bool? UsableInMobileClients
        {
            get;
            set;
        }

        [DataMember]
        public QueryUsage QueryUsage
        {
            get;
            set;
        }

        /// <summary>
        /// Checkes if the Dialog quwry has any conditions.
        /// </summary>
        public override bool ContainsCondition
        {
            get
            {
                // A query with no conditions is one where every filter, including the base ones,
                // is null.
                return base.ContainsCondition || FileCabinetGuid != null || UsableInMobileClients != null;
            }
        }
    }
}
