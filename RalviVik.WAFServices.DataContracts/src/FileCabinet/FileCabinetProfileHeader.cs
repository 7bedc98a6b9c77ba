/*
 * The header of a file cabinet profile. It adds the owning cabinet's Guid and a profile type to
 * the base settings header. IsSuitedToQuery first runs the base check and, for a
 * FileCabinetProfileQuery, then also requires each filter that is set to match.
 */
using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class FileCabinetProfileHeader : SettingsHeader
    {
        /// <summary>
        /// Guid.Empty until assigned.
        /// </summary>
        private Guid fileCabinetGuid;

        private FileCabinetProfileType type;

        #region Public Properties

        [DataMember()]
        public Guid FileCabinetGuid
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
        public FileCabinetProfileType Type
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

        #endregion Public Properties

        #region Constructors
                
        /// <summary>
        /// A new header starts with the Normal type, but a deserialized one gets its Type only from
        /// the payload, since the constructor is skipped.
        /// </summary>
        public FileCabinetProfileHeader()
            : base()
        {

            //Default
            this.Type = FileCabinetProfileType.Normal;
        }
        #endregion Constructors

        #region Overrides

        public override string ToString()
        {
            return String.Format(base.ToString() + ", FileCabinetGuid({0})", FileCabinetGuid);
        }

        /// <summary>
        /// Each null member of the query counts as a wildcard. A query with FileCabinetGuid null
        /// and Type Normal, for example, matches any header of type Normal that passes the base
        /// check. Any other query type gets only the base result.
        /// </summary>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            bool isSuitedToQuery = base.IsSuitedToQuery(query);
            var q = query as FileCabinetProfileQuery;
            if (q == null)
                return isSuitedToQuery;

            // The Guid is lifted to Guid?, so a null query value never equals it, and the explicit
            // null check is what turns null into "any".
            isSuitedToQuery = isSuitedToQuery && (q.FileCabinetGuid == null || FileCabinetGuid == q.FileCabinetGuid);
            isSuitedToQuery = isSuitedToQuery && (q.Type == null || Type == q.Type);

            return isSuitedToQuery;
        }

        #endregion Overrides

    }
}
