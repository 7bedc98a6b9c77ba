/*
 * A settings query that can also require certain file cabinet rights. ContainsCondition treats the
 * rights list as a condition only when it has at least one entry. The list is null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class FileCabinetQuery : SettingsQuery
    {
        /// <summary>
        /// Null until assigned; a null list and an empty list are treated the same in
        /// ContainsCondition.
        /// </summary>
        private List<DWFileCabinetRights> requiredRights;

        #region Public Properties
                
        [DataMember()]
        public List<DWFileCabinetRights> RequiredRights
        {
            get
            {
                return requiredRights;
            }
            set
            {
                requiredRights = value;
            }
        }

        public override bool ContainsCondition
        {
            get
            {
                // A null or empty RequiredRights adds no condition, so only the base decides in
                // that case.
                return base.ContainsCondition || (RequiredRights != null && RequiredRights.Count > 0);
            }
        }

        #endregion Public Properties
        
        #region Constructors
                
        public FileCabinetQuery()
            : base()
        {

        }
        #endregion Constructors
    }
}
