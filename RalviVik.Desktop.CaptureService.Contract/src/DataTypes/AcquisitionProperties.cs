/*
 * Carries the settings of one acquisition as a data contract. Each member is serialized under its
 * property name, so renaming a property changes the wire form.
 */
using System.Runtime.Serialization;
using RalviVik.Desktop.CaptureService.Contract.Interfaces;

namespace RalviVik.Desktop.CaptureService.Contract
{
    /// <summary>
    /// The settings of one acquisition.
    /// </summary>
    [DataContract]
    public class AcquisitionProperties : IAcquisitionProperties
    {
        [DataMember]
        public Source Source { get; set; }

        [DataMember]
        public Mode Mode { get; set; }

        [DataMember]
        public Chromaticity Chromaticity { get; set; }

        [DataMember]
        public PaperFormat PaperFormat { get; set; }

        [DataMember]
        public CustomImageSize ImageSize { get; set; }

        [DataMember]
        public Orientation Orientation { get; set; }

        [DataMember]
        public Contrast Contrast { get; set; }

        [DataMember]
        public Brightness Brightness { get; set; }

        [DataMember]
        public Resolution Resolution { get; set; }

        /// <summary>
        /// No check is made on OutputPath here; it reaches the service exactly as set.
        /// </summary>
        [DataMember]
        public string OutputPath { get; set; }

        [DataMember]
        public bool ShowNativeUserInterface { get; set; }

        [DataMember]
        public bool DiscardBlankPages { get; set; }

        /// <summary>
        /// Asks for the SHA-256 hash that comes back in each AcquiredImage.Hash.
        /// </summary>
        [DataMember]
        public bool CreateSecureImage { get; set; }
    }

    /// <summary>
    /// A custom paper size, in millimetres, used with PaperFormat.Custom.
    /// </summary>
    [DataContract]
    public class CustomImageSize
    {
        /// <summary>
        /// Width and Height carry no range check, so zero or negative values pass through
        /// unchanged.
        /// </summary>
        [DataMember]
        public int Width { get; set; }

        [DataMember]
        public int Height { get; set; }
    }
}
