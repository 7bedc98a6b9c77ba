/*
 * Settings for one acquisition: source, mode, colour, paper format or custom size, orientation,
 * contrast, brightness, resolution and an output path, all read-write and marked as data members.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.CaptureService.Contract.Interfaces
{
    public interface IAcquisitionProperties
    {
        [DataMember]
        Source Source { get; set; }

        [DataMember]
        Mode Mode { get; set; }

        [DataMember]
        Chromaticity Chromaticity { get; set; }

        [DataMember]
        PaperFormat PaperFormat { get; set; }

        [DataMember]
        CustomImageSize ImageSize { get; set; }

        [DataMember]
        Orientation Orientation { get; set; }

        [DataMember]
        Contrast Contrast { get; set; }

        [DataMember]
        Brightness Brightness { get; set; }

        [DataMember]
        Resolution Resolution { get; set; }

        /// <summary>
        /// Plain string with no checks at this level; its validity is left to whoever reads it.
        /// </summary>
        [DataMember]
        string OutputPath { get; set; }
    }
}
