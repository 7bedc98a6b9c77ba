namespace RalviVik.OCR.Services
{
    using System;
    using System.Drawing;
    using System.Runtime.Serialization;
    using RalviVik.WAFServices.DataContracts.OCR;

    /// <summary>OCR settings of a request: a stored OCR configuration.</summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class OCRSettings
    {
        [DataMember]
        public OCRConfig Settings { get; set; }
    }

    /// <summary>
    /// One zone to read: its id, rectangle in pixels (empty for the whole page), page, provider
    /// (empty for the default one) and OCR settings.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class ZoneSettings
    {
        public ZoneSettings()
        {
        }

        public ZoneSettings(int zoneId, Rectangle rectangle, int pageNumber, OCRSettings settings)
        {
            this.ZoneId = zoneId;
            this.Rectangle = rectangle;
            this.PageNumber = pageNumber;
            this.Settings = settings;
        }

        [DataMember]
        public int ZoneId { get; set; }

        [DataMember]
        public Rectangle Rectangle { get; set; }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public Guid ProviderId { get; set; }

        [DataMember]
        public OCRSettings Settings { get; set; }
    }

    /// <summary>
    /// How to enhance an image. The result is written to EnhancedFileName; with ReturnContent the
    /// result carries the bytes too. A given SHA256Hash must match the source file, and the result
    /// then carries the hash of the enhanced file.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/services/ocr")]
    public class EnhanceSettings
    {
        public EnhanceSettings(Guid providerId)
        {
            this.ProviderID = providerId;
        }

        public EnhanceSettings(Guid providerId, bool autoRotate, bool deskew, bool returnContent)
            : this(providerId)
        {
            this.AutoRotate = autoRotate;
            this.Deskew = deskew;
            this.ReturnContent = returnContent;
        }

        [DataMember]
        public Guid ProviderID { get; set; }

        [DataMember]
        public bool AutoRotate { get; set; }

        [DataMember]
        public bool Deskew { get; set; }

        [DataMember]
        public bool ReturnContent { get; set; }

        [DataMember]
        public byte[] SHA256Hash { get; set; }

        [DataMember]
        public string EnhancedFileName { get; set; }
    }
}
