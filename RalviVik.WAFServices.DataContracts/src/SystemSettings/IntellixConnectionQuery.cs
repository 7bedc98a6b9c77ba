/*
 * Query contract for Intellix connection settings whose only rule of its own is which relation
 * filters it accepts.
 */
using System.Runtime.Serialization;

using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.Relations;

namespace RalviVik.WAFServices.DataContracts.SystemSettings
{
    #region IntellixConnectionQuery
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
    public class IntellixConnectionQuery : RelationSettingsQuery
    {
        public IntellixConnectionQuery()
        {
        }

        /// <summary>
        /// True when Relations is null or either end is IntellixConnection; for example, SourceType
        /// unset with TargetType IntellixConnection passes, while both ends set to other types
        /// fails.
        /// </summary>
        public override bool IsValidRelationFilter()
        {
            if (Relations == null)
                return true;

            if ((Relations.SourceType.HasValue && Relations.SourceType.Value == RelationSettingsType.IntellixConnection)
                || (Relations.TargetType.HasValue && Relations.TargetType.Value == RelationSettingsType.IntellixConnection))
                return true;

            return false;
        }
    }
	#endregion IntellixConnectionQuery
}
