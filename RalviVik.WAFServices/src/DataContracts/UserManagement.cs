// Data types the settings service messages carry that no part of the tree holds; written from
// the proxy's messages and their callers, in the style of their siblings in 039 and 042.

using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.Relations;

namespace RalviVik.WAFServices.DataContracts.UserManagement
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/usermanagement")]
    public class Role : DWHeaderSetting<RoleHeader>
    {
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/usermanagement")]
    public class RoleHeader : SettingsHeader
    {
        [DataMember]
        public RoleTypes Type { get; set; }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/usermanagement")]
    public class RoleQuery : RelationSettingsQuery, IUsageQuery
    {
        [DataMember]
        public QueryUsage QueryUsage { get; set; }

        /// <summary>
        /// A missing relation filter is accepted; a given one is valid only when its source or
        /// target type is Role.
        /// </summary>
        public override bool IsValidRelationFilter()
        {
            if (Relations == null)
                return true;

            return (Relations.SourceType.HasValue && Relations.SourceType.Value == RelationSettingsType.Role)
                || (Relations.TargetType.HasValue && Relations.TargetType.Value == RelationSettingsType.Role);
        }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/usermanagement")]
    public class Group : DWHeaderSetting<GroupHeader>
    {
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/usermanagement")]
    public class GroupHeader : SettingsHeader
    {
        [DataMember]
        public GroupTypes Type { get; set; }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/usermanagement")]
    public class GroupQuery : RelationSettingsQuery
    {
        /// <summary>
        /// A missing relation filter is accepted; a given one is valid only when its source or
        /// target type is Group.
        /// </summary>
        public override bool IsValidRelationFilter()
        {
            if (Relations == null)
                return true;

            return (Relations.SourceType.HasValue && Relations.SourceType.Value == RelationSettingsType.Group)
                || (Relations.TargetType.HasValue && Relations.TargetType.Value == RelationSettingsType.Group);
        }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/usermanagement")]
    public class GeneralProfile : DWHeaderSetting<GeneralProfileHeader>
    {
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/usermanagement")]
    public class GeneralProfileHeader : SettingsHeader
    {
        [DataMember]
        public GeneralProfileTypes Type { get; set; }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/usermanagement")]
    public class GeneralProfileQuery : RelationSettingsQuery
    {
        /// <summary>
        /// A missing relation filter is accepted; a given one is valid only when its source or
        /// target type is GeneralProfile.
        /// </summary>
        public override bool IsValidRelationFilter()
        {
            if (Relations == null)
                return true;

            return (Relations.SourceType.HasValue && Relations.SourceType.Value == RelationSettingsType.GeneralProfile)
                || (Relations.TargetType.HasValue && Relations.TargetType.Value == RelationSettingsType.GeneralProfile);
        }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/usermanagement")]
    public class TrustedUser : DWHeaderSetting<TrustedUserHeader>
    {
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/usermanagement")]
    public class TrustedUserHeader : SettingsHeader
    {
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/usermanagement")]
    public class TrustedUserQuery : SettingsQuery
    {
    }
}
