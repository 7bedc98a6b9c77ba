using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.OCR
{    
    /// <summary>
    /// Query class to query for your OCR settings
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/ocr/configuration")]
    public class OCRQuery : SettingsRightQuery
    {        
        /// <summary>
        /// The provider GUID to use as query parameter
        /// </summary>
        [DataMember]
        public Guid? Provider { get; set; }

        /// <summary>
        /// The file cabinet GUID to use as query parameter
        /// </summary>
        [DataMember]
        public Guid? AssignedToFileCabinet { get; set; }

        /// <summary>
        /// The web basket GUID to use as query parameter
        /// </summary>
        [DataMember]
        public Guid? AssignedToWebBasket { get; set; }

        /// <summary>
        /// Describes if the query contains at least one condition
        /// </summary>
        public override bool ContainsCondition
        {
            get
            {
                // A query counts as conditioned if the base query does, or if any of the provider,
                // file cabinet or web basket filters is set. When all three are null, the base
                // class decides.
                return base.ContainsCondition ||
                    this.Provider.HasValue ||
                    this.AssignedToFileCabinet.HasValue ||
                    this.AssignedToWebBasket.HasValue;
            }
        }
    }
}
