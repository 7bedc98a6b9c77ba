using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents the config of the fulltext search
    /// </summary>
    [DataContract(Namespace="http://dev.ralvivik.com/settings/filecabinet")]
    public class FulltextOptions
    {
        /// <summary>
        /// Defines if fulltext is anabled (always true for document tray)
        /// </summary>
        [DataMember]
        public bool Enabled { get; set; }
        
        /// <summary>
        /// Fulltext server for the filecabinet
        /// </summary>
        [DataMember]
        public Guid SOLRConnection { get; set; }
        
        /// <summary>
        /// Textshot template to create textshots for this filecabinet
        /// </summary>
        [DataMember]
        public Guid OCRTemplate { get; set; }

        /// <summary>
        /// Maximum number of matches per DWDOCID and DWSECTIONID for the fulltext search
        /// </summary>
        [DataMember]
        public int MaxTextshotsPerSection { get; set; }
    }
}
