/*
 * Relation filter with no criteria beyond the base, which can also be built by copying any other
 * RelationQuery.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Relations
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/relations")]
    [Serializable]
    public class ResourceRelationQuery : RelationQuery
    {
        public ResourceRelationQuery(): base()
        {
        }

        /// <summary>Constructor initializing fields</summary>
        /// <param name="baseQuery">query containing filtering parameters</param>
        public ResourceRelationQuery(RelationQuery baseQuery) : this(baseQuery.SourceID, baseQuery.SourceType, baseQuery.TargetID, baseQuery.TargetType)
        {
            // The ID lists are assigned by reference, so this query and baseQuery share the same
            // list instances, and a change to one shows in both. Members that only a subclass
            // holds, such as a RelationshipQuery's Right, are not copied.
            this.SourceIDs = baseQuery.SourceIDs;
            this.TargetIDs = baseQuery.TargetIDs;
        }

        public ResourceRelationQuery(Guid? sourceID, RelationSettingsType? sourceType, Guid? targetID, RelationSettingsType? targetType) : base(sourceID,sourceType,targetID,targetType)
        {
        }
    }
}
