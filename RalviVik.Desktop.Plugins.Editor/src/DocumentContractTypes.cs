using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.Editor
{
    /// <summary>
    /// Parameters used for tracking the document during editing
    /// </summary>
    [DataContract]
    public class DocumentTrackingParameters
    {
        /// <summary>
        /// RalviVik cloud (platform) URL if any
        /// </summary>
        [DataMember]
        public string PlatformUrl { get; set; }

        /// <summary>
        /// Document URL
        /// </summary>
        [DataMember]
        public string DocUrl { get; set; }

        /// <summary>
        /// ID of the user
        /// </summary>
        [DataMember]
        public string UserID { get; set; }

        /// <summary>
        /// ID of the cabinet
        /// </summary>
        [DataMember]
        public string CabinetID { get; set; }

        /// <summary>
        /// ID of the document
        /// </summary>
        [DataMember]
        public string DocID { get; set; }

        /// <summary>
        /// Section ("last" or number like 0, 1, ...)
        /// </summary>
        [DataMember]
        public string Section { get; set; }

        /// <summary>
        /// Document is located in database section and where each version has it's own file blob
        /// </summary>
        [DataMember]
        public bool HasAutomaticVersionManagement { get; set; }

        /// <summary>
        /// Process ID
        /// </summary>
        [DataMember]
        public int ProcessId { get; set; }

        /// <summary>
        /// File path of document
        /// </summary>
        [DataMember]
        public string FilePath { get; set; }
    }

    /// <summary>
    /// Data associated with attachment opened in image view
    /// </summary>
    [DataContract]
    public class AttachmentData
    {
        /// <summary>
        /// Document URL
        /// </summary>
        [DataMember]
        public string DocUrl { get; set; }

        /// <summary>
        /// Cabinet ID
        /// </summary>
        [DataMember]
        public string CabinetId { get; set; }

        /// <summary>
        /// Section ID
        /// </summary>
        [DataMember]
        public int SectionId { get; set; }

        /// <summary>
        /// Attachment ID
        /// </summary>
        [DataMember]
        public int PageId { get; set; }
    }
}
