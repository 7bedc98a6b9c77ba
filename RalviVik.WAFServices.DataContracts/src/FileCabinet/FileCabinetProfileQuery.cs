/*
 * A query for file cabinet profiles. It can filter by cabinet Guid and by profile type, where a
 * null value means no filter, and it carries a usage value. ContainsCondition reports whether any
 * filter is set, and IsValidRelationFilter accepts a relation filter only if file cabinet profiles
 * sit at one end of it. FileCabinetProfileHeader.IsSuitedToQuery reads the same two filters.
 */
using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class FileCabinetProfileQuery : RelationSettingsQuery
    {
        /// <summary>
        /// Null means the query does not filter by file cabinet.
        /// </summary>
        private Guid? fileCabinetGuid;

        /// <summary>
        /// Null means the query matches every profile type.
        /// </summary>
        private FileCabinetProfileType? type;

        private QueryUsage usage;

        #region Public Properties

        [DataMember()]
        public Guid? FileCabinetGuid
        {
            get
            {
                return fileCabinetGuid;
            }
            set
            {
                fileCabinetGuid = value;
            }
        }

        [DataMember()]
        public FileCabinetProfileType? Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        [DataMember()]
        public QueryUsage Usage
        {
            get 
            {
                return usage; 
            }
            set 
            {
                usage = value; 
            }
        }

        /// <summary>
        /// Usage is not counted, so a query whose only setting is Usage reports no condition unless
        /// the base reports one.
        /// </summary>
        public override bool ContainsCondition
        {
            get
            {
                return base.ContainsCondition || FileCabinetGuid != null || Type != null;
            }
        }

        #endregion Public Properties
        
        #region Constructors
                
        /// <summary>
        /// Usage gets a default because it is not nullable and has no "not set" state.
        /// </summary>
        public FileCabinetProfileQuery()
            : base()
        {
            //Default
            this.Usage = QueryUsage.DW_7_5;
        }
        #endregion Constructors

        #region Overrides

        /// <summary>
        /// A missing relation filter is accepted. Otherwise the relation must have
        /// FileCabinetProfile as its source type or its target type: a relation from
        /// FileCabinetProfile to any other type passes, and one with neither end set to
        /// FileCabinetProfile returns false.
        /// </summary>
        public override bool IsValidRelationFilter()
        {
            if (this.Relations == null)
                return true;

            if (this.Relations.SourceType == DataContracts.Relations.RelationSettingsType.FileCabinetProfile ||
                this.Relations.TargetType == DataContracts.Relations.RelationSettingsType.FileCabinetProfile)
            {
                return true;
            }

            return false;
        }

        #endregion Overrides

    }
}
