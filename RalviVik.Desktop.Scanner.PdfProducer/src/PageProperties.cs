using System.Runtime.Serialization;

namespace RalviVik.Desktop.Scanner.PdfProducer
{
    /// <summary>
    /// Currently this is utilized to transmit some information
    /// that we need to pass in addition to the hex buffer from
    /// the deaemon to the app (the latter doesn't have scanner facility
    /// and that's why we can't access it locally). Further properties
    /// will follow and we can also use it when querying the profile specific
    /// properties from the scanner (if available).
    /// </summary>
    [DataContract]
    public class PageProperties
    {
        /// <summary>
        /// ISO language (e.g. de-DE) code or ISO name (e.g. German_Germany)
        /// that will be used for OCR.
        /// 
        /// NOTE: Setting this property (in "real" scans) seems to completely
        /// break the communication with the scanner driver in the DS-60xx E
        /// series. Hence for this signature it is calculated by the daemon to
        /// avoid this issue.
        /// </summary>
        [DataMember(IsRequired = false)]
        private string ocrCulture;

        /// <summary>
        /// The Configuration file that is set in the profile
        /// </summary>
        [DataMember]
        private string pathToDefaultOcrSetting;

        /// <summary>
        /// Defines whether imageenhancement filters are enabled or not
        /// </summary>
        [DataMember(IsRequired = false)]
        private bool isEnhancementEnabled;

        /// <summary>
        /// Flag signifying wheter a page is FrontPage or not
        /// </summary>
        [DataMember(IsRequired = false)]
        private bool isFrontPage;

        /// <summary>
        /// Total ordinal counts all
        /// </summary>
        [DataMember(IsRequired = false)]
        private int totalOrdinal;

        /// <summary>
        /// toogles on/off the barcode recognition
        /// </summary>
        [DataMember(IsRequired = false)]
        private bool barcodeRecognitionEnabled;

        #region ISO language
        /// <summary>
        /// Gets or sets ocr culture.
        /// </summary>
        public string OcrCulture
        {
            // OcrCulture may be null, because the data member is optional and an absent value is
            // not filled in on deserialization.
            get { return ocrCulture; }
            set { ocrCulture = value; }
        }
        #endregion

        #region Path to Setting xml file
        /// <summary>
        /// Gets or sets path to ocr setting file.
        /// </summary>
        public string PathToDefaultOcrSetting
        {
            // Unlike the other members, this one is serialized without IsRequired = false, so it
            // keeps the serializer's default for that setting.
            get { return pathToDefaultOcrSetting; }
            set { pathToDefaultOcrSetting = value; }
        }
        #endregion

        #region Enhancement
        /// <summary>
        /// Gets or sets the value that defines whether ImageEnhancement
        /// is enabled or not
        /// </summary>
        public bool IsEnhancementEnabled
        {
            get { return isEnhancementEnabled; }
            set { isEnhancementEnabled = value; }
        }
        #endregion

        
        /// <summary>
        /// Gets or sets the value that defines whether page should be marked
        /// as FrontPage or not
        /// </summary>
        public bool IsFrontPage
        {
            get { return isFrontPage; }
            set { isFrontPage = value; }
        }

        /// <summary>
        /// Gets or sets the value that defines TotalOrdinal
        /// </summary>
        public int TotalOrdinal
        {
            // Optional in the data contract, so a sender that omits it yields zero here.
            get { return totalOrdinal; }
            set { totalOrdinal = value; }
        }

        /// <summary>
        /// Gets or sets the flag that defines if a barcode recognition will be performed
        /// during the ImageProcessingJob
        /// </summary>
        public bool BarcodeRecognitionEnabled
        {
            // Optional in the data contract, so a sender that omits it yields false, which means
            // barcode recognition is off.
            get { return barcodeRecognitionEnabled; }
            set { barcodeRecognitionEnabled = value; }
        }
    }
}
