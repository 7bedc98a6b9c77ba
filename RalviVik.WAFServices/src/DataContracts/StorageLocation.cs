// Data types the settings service messages carry that no part of the tree holds; written from
// the proxy's messages and their callers, in the style of their siblings in 039 and 042.

using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.Relations;

namespace RalviVik.WAFServices.DataContracts.SystemSettings
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
    public class StorageLocation : DWHeaderSetting<StorageLocationHeader>
    {
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
    public class StorageLocationHeader : SettingsHeader
    {
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
    public class StorageLocationQuery : RelationSettingsQuery
    {
        /// <summary>
        /// A missing relation filter is accepted; a given one is valid only when its source or
        /// target type is StorageLocation.
        /// </summary>
        public override bool IsValidRelationFilter()
        {
            if (Relations == null)
                return true;

            return (Relations.SourceType.HasValue && Relations.SourceType.Value == RelationSettingsType.StorageLocation)
                || (Relations.TargetType.HasValue && Relations.TargetType.Value == RelationSettingsType.StorageLocation);
        }
    }
}
