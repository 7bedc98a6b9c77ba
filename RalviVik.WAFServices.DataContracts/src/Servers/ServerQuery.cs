/*
 * Query for server settings that can filter by relations, inherited from RelationSettingsQuery,
 * and by server type.
 */
using System;
using RalviVik.WAFServices.DataContracts.Common;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Relations;

namespace RalviVik.WAFServices.DataContracts.Servers
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
    public class ServerQuery : RelationSettingsQuery
    {
        #region Public Properties

        [DataMember]
        public ServerTypes? Type { get; set; }

        #endregion

        #region Base Members
        public override bool ContainsCondition
        {
            get
            {
                // A set Type counts as a condition even when the base query has none.
                return base.ContainsCondition || Type != null;
            }
        }


        /// <summary>
        /// A relation filter is accepted when there is none, or when its source or target type is
        /// Server. Example: a source of another type with target Server gives true; both types null
        /// gives false.
        /// </summary>
        public override bool IsValidRelationFilter()
        {
            // there could be no filers in use
            if (Relations == null)
                return true;

            if ((Relations.SourceType != null) && (Relations.SourceType.Value == RelationSettingsType.Server))
                return true;

            if ((Relations.TargetType != null) && (Relations.TargetType.Value == RelationSettingsType.Server))
                return true;

            return false;
        }
        #endregion
    }
}
