/*
 * Extends the relation filter with an optional Right, which counts as a condition on its own.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Relations
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/relations")]
    [Serializable]
    public class RelationshipQuery : RelationQuery
    {
        private Nullable<RelationRight> rightField;

        public RelationshipQuery() : base()
        {
        }

        /// <summary>
        /// Right is stored as given; null leaves the right unfiltered.
        /// </summary>
        public RelationshipQuery(Guid? sourceID, RelationSettingsType? sourceType, Guid? targetID, RelationSettingsType? targetType, RelationRight? right) : base(sourceID, sourceType, targetID, targetType)
        {
            Right = right;
        }

        /// <remarks/>
        [DataMember]
        public Nullable<RelationRight> Right { get => rightField; set => rightField = value; }

        #region Overrides of RelationQuery

        /// <summary>Determines if has some search paramters set.</summary>
        /// <returns>Value if there are some parameters set used for filtering, otherwise false</returns>
        public override bool ContainsCondition
        {
            // Setting only Right makes the query report a condition even when every base filter is
            // null or empty.
            get { return base.ContainsCondition || (Right != null); }
        }
        #endregion
    }
}
