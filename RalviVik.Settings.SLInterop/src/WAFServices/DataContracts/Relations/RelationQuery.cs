/*
 * Describes a filter over source-to-target relations in which each nullable member left null means
 * that side is not restricted. ContainsCondition reports whether any filter is set. The two
 * Extract methods each fold one side's single ID and ID list into one list without duplicates, for
 * callers that match relations by ID. Subclasses add their own criteria and extend
 * ContainsCondition.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using RalviVik.WAFServices.DataContracts;

namespace RalviVik.WAFServices.DataContracts.Relations
{
    /// <summary>
    /// The KnownType entries let the data contract serializer carry either subclass through a
    /// member declared as this abstract type.
    /// </summary>
    [System.SerializableAttribute()]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/relations")]
    [KnownType(typeof(RelationshipQuery))]
    [KnownType(typeof(ResourceRelationQuery))]
    public abstract class RelationQuery : DWQuery
    {
        private System.Nullable<System.Guid> sourceIDField;

        private System.Collections.Generic.List<System.Guid> sourceIDsField;

        private System.Nullable<RelationSettingsType> sourceTypeField;

        private System.Nullable<System.Guid> targetIDField;

        private System.Collections.Generic.List<System.Guid> targetIDsField;

        private System.Nullable<RelationSettingsType> targetTypeField;

        public RelationQuery()
        {
        }

        /// <summary>
        /// Only the single ID and type filters are taken here; SourceIDs and TargetIDs stay null
        /// until set.
        /// </summary>
        public RelationQuery(Guid? sourceID, RelationSettingsType? sourceType, Guid? targetID, RelationSettingsType? targetType) : this()
        {
            SourceID = sourceID;
            SourceType = sourceType;
            TargetID = targetID;
            TargetType = targetType;
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SourceID { get => sourceIDField; set => sourceIDField = value; }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<System.Guid> SourceIDs { get => sourceIDsField; set => sourceIDsField = value; }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<RelationSettingsType> SourceType { get => sourceTypeField; set => sourceTypeField = value; }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> TargetID { get => targetIDField; set => targetIDField = value; }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<System.Guid> TargetIDs { get => targetIDsField; set => targetIDsField = value; }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<RelationSettingsType> TargetType { get => targetTypeField; set => targetTypeField = value; }

        #region IDWQuery Members

        public override bool ContainsCondition
        {
            get
            {
                // An empty but non-null ID list does not count as a condition, so a query whose
                // only setting is SourceIDs = [] reports false.
                return (
                        this.SourceID.HasValue ||
                        this.SourceType.HasValue ||
                        ((this.SourceIDs != null) && (this.SourceIDs.Count > 0)) ||
                        this.TargetID.HasValue ||
                        this.TargetType.HasValue ||
                        ((this.TargetIDs != null) && (this.TargetIDs.Count > 0))
                    );
            }
        }

       /// <summary>
       /// Merges SourceID and SourceIDs into one list. For SourceID = A and SourceIDs = [A, B], the
       /// result holds A and B once each. It returns null when both are null. SourceType plays no
       /// part in the result.
       /// </summary>
       public List<Guid> ExtractSourceFilter()
        {
            Dictionary<Guid, bool> filterMap = null;

            if (this.SourceID != null)
            {
                filterMap = new Dictionary<Guid, bool>();
                filterMap.Add((Guid)SourceID, true);
            }
            // A non-null SourceIDs creates the map even when it is empty, so an empty list yields
            // an empty result rather than null.
            if (this.SourceIDs != null)
            {
                if (filterMap == null) filterMap = new Dictionary<Guid, bool>();

                foreach (Guid fID in this.SourceIDs)
                {
                    // The key check skips GUIDs already present, because Dictionary.Add throws on
                    // a duplicate key. This covers SourceID repeated in SourceIDs and repeats
                    // inside the list itself.
                    if (!filterMap.ContainsKey(fID)) filterMap.Add(fID, true);
                }
            }

            if (filterMap != null)
                return new List<Guid>(filterMap.Keys);

            return null;
        }

        /// <summary>
        /// Same merge as ExtractSourceFilter, applied to TargetID and TargetIDs, with the same null
        /// and empty-list results.
        /// </summary>
        public List<Guid> ExtractTargetFilter()
        {
            Dictionary<Guid, bool> filterMap = null;

            if (this.TargetID != null)
            {
                filterMap = new Dictionary<Guid, bool>();
                filterMap.Add((Guid)TargetID, true);
            }
            if (this.TargetIDs != null)
            {
                if (filterMap == null) filterMap = new Dictionary<Guid, bool>();

                foreach (Guid fID in this.TargetIDs)
                {
                    if (!filterMap.ContainsKey(fID)) filterMap.Add(fID, true);
                }
            }

            if (filterMap != null)
                return new List<Guid>(filterMap.Keys);

            return null;
        }

        #endregion
    }
}
