using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.Organization
{
    /// <summary>
    /// Represents the base class for stamps
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
    [KnownType(typeof(TextStamp))]
    [KnownType(typeof(BitmapStamp))]
    public abstract class Stamp : DWHeaderSetting<StampHeader>
    {
        StampGeneralSettings m_GeneralSettings;
        StampDesignSettings m_DesignSettings;
        StampFields m_Fields;
        StampSignature m_Signature;
        /// <summary>
        /// Constructor
        /// </summary>
        public Stamp()
        {
        }

        /// <summary>
        /// Gets, sets the general setting of the stamp
        /// </summary>
        [DataMember]
        public StampGeneralSettings GeneralSettings
        {
            get { return m_GeneralSettings; }
            set { m_GeneralSettings = value; }
        }

        /// <summary>
        /// Gets, sets the design setting of the stamp
        /// </summary>
        [DataMember]
        public StampDesignSettings DesignSettings
        {
            get { return m_DesignSettings; }
            set { m_DesignSettings = value; }
        }

        /// <summary>
        /// Gets, sets the field settings of the stamp
        /// </summary>
        [DataMember]
        public StampFields Fields
        {
            get { return m_Fields; }
            set { m_Fields = value; }
        }

        /// <summary>
        /// Gets, sets the signature settings of the stamp
        /// </summary>
        [DataMember]
        public StampSignature Signature
        {
          get { return m_Signature; }
          set { m_Signature = value; }
        }

        /// <summary>
        /// Checks if the current stamp suites to this query
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            bool baseApplied = base.IsSuitedToQuery(query);
            StampQuery stampQuery = query as StampQuery;

            if (stampQuery == null)
                return baseApplied;

            // Only the exact BitmapStamp type counts as Bitmap; every other subclass, including
            // subclasses of BitmapStamp, is treated as Text.
            StampType type = this.GetType().Equals(typeof(BitmapStamp)) ?
                StampType.Bitmap : StampType.Text;

            // Types is tested as a bit set, so one query can accept several stamp kinds; when it
            // is null, every stamp matches.
            baseApplied &= stampQuery.Types.HasValue ?
               BitHelper.BitSet((int)stampQuery.Types.Value, (int)type) : true;


            return baseApplied;
        }
    }
} 
