/*
 * Holds the per-job choices for image enhancement, barcode recognition and OCR, along with the OCR
 * culture and a default OCR settings path. The class is a data contract whose private fields are
 * the serialized members. Each field is optional, so a payload that omits one leaves it null or
 * false.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
    /// <summary>
    /// Settings describing which steps apply during image processing.
    /// </summary>
    [DataContract]
    public class ProcessingSettings
    {
        /// <summary>
        /// Null means unset. The getter substitutes a fixed fallback culture, but an empty string
        /// is returned as is.
        /// </summary>
        [DataMember(IsRequired = false)]
        private string ocrCulture;
        [DataMember(IsRequired = false)]
        private string defaultOcrSettingPath;
        [DataMember(IsRequired = false)]
        private bool isEnhancementEnabled;
        [DataMember(IsRequired = false)]
        private bool isBcrEnabled;
        [DataMember(IsRequired = false)]
        private bool isOcrEnabled;

        public string OcrCulture
        {
            get
            {
                // Only null triggers the fallback; any value that was set, including an empty
                // string, is returned unchanged.
                return this.ocrCulture ?? "iv";
            }
            set
            {
                this.ocrCulture = value;
            }
        }

        public string DefaultOcrSettingPath
        {
            get
            {
                return this.defaultOcrSettingPath;
            }
            set
            {
                this.defaultOcrSettingPath = value;
            }
        }

        public bool IsEnhancementEnabled
        {
            get
            {
                return this.isEnhancementEnabled;
            }
            set
            {
                this.isEnhancementEnabled = value;
            }
        }

        public bool IsBcrEnabled
        {
            get
            {
                return this.isBcrEnabled;
            }
            set
            {
                this.isBcrEnabled = value;
            }
        }

        public bool IsOcrEnabled
        {
            get
            {
                return this.isOcrEnabled;
            }
            set
            {
                this.isOcrEnabled = value;
            }
        }

        /// <summary>
        /// Copies through the public properties, so the copy is independent of this instance.
        /// Because the source's culture is read through its getter, a source whose culture was
        /// never set gives a copy that stores the fallback string explicitly. A later serialization
        /// of the copy therefore writes that value instead of omitting it.
        /// </summary>
        public ProcessingSettings Clone()
        {
            return new ProcessingSettings()
                        {
                            DefaultOcrSettingPath = this.DefaultOcrSettingPath,
                            IsBcrEnabled = this.IsBcrEnabled,
                            IsEnhancementEnabled = this.IsEnhancementEnabled,
                            IsOcrEnabled = this.IsOcrEnabled,
                            OcrCulture = this.OcrCulture
                        };
        }
    }
}
