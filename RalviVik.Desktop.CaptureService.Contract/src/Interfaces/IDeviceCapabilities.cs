using System.Runtime.Serialization;

namespace RalviVik.Desktop.CaptureService.Contract.Interfaces
{
    /// <summary>
    /// The DataMember attributes here are not inherited by implementing classes; each implementing
    /// data contract must mark its own members for them to be serialized.
    /// </summary>
    public interface IDeviceCapabilities
    {
        /// <summary>
        /// A flat device can have only an user interface.
        /// A feeder device can have different rides connected to it. 
        /// </summary>
        [DataMember]
        Source[] Sources { get; }

        /// <summary>
        /// For feeder devices can be simplex if the device is able to scan only on one side of the paper or duplex if it is able to scan on both sides of the paper.
        /// The manual duplex indicate that is not a duplex device but you can manually acquire both sides using the PageIndex parameter.
        /// </summary>
        [DataMember]
        Mode[] Modes { get; }

        /// <summary>
        /// Indicate the capable color modes 
        /// </summary>
        [DataMember]
        Chromaticity[] Chromaticities { get; }

        [DataMember]
        PaperFormat[] PaperFormats { get; }

        [DataMember]
        CustomSize CustomSize { get; }

        [DataMember]
        Resolution[] Resolutions { get; }

        /// <summary>
        /// Not required on the wire, so messages without it still deserialize and the value falls
        /// back to false.
        /// </summary>
        [DataMember(IsRequired = false)]
        bool HasNativeUserInterface { get; }
    }

    [DataContract]
    public enum Source
    {
        [EnumMember] Unspecified = 0,
        [EnumMember] Flatbed = 1,
        [EnumMember] Feeder = 2,

        // The names the scanner (049) also uses for these values: its profile code and the migration of its older
        // settings files. Not part of the contract (no EnumMember).
        Unknown = Unspecified, GLASS = Flatbed, FEEDER = Feeder
    }

    /// <summary>
    /// Values are powers of two so that several modes can be combined in one value; a new member
    /// must take the next free bit, not the next integer.
    /// </summary>
    [DataContract]
    public enum Mode
    {
        [EnumMember] Unspecified = 0,
        [EnumMember] Simplex = 1,
        [EnumMember] Duplex = 2,
        [EnumMember] ManualDuplex = 4,

        // The names the scanner (049) also uses for these values: its profile code and the migration of its older
        // settings files. Not part of the contract (no EnumMember).
        Unknown = Unspecified, MODE_SIMPLEX = Simplex, MODE_DUPLEX = Duplex, MODE_BOOKLET = ManualDuplex
    }

    /// <summary>
    /// Powers of two, like Mode, so a combined value can describe several colour modes at once.
    /// </summary>
    [DataContract]
    public enum Chromaticity
    {
        [EnumMember] Unspecified = 0,
        [EnumMember] Color = 1,
        [EnumMember] BlackWhite = 2,
        [EnumMember] Grayscale = 4,

        // The names the scanner (049) also uses for these values: its profile code and the migration of its older
        // settings files. Not part of the contract (no EnumMember).
        Unknown = Unspecified, COLOR = Color, BLACKWHITE = BlackWhite, GRAYSCALE = Grayscale
    }

    /// <summary>
    /// Powers of two, so a set of formats can be held in one value; for example A4 | Letter is 4 +
    /// 16 = 20.
    /// </summary>
    [DataContract]
    public enum PaperFormat
    {
        [EnumMember] Unspecified = 0,
        /// <summary>
        /// Indicates that the format of the paper can be customized.
        /// In his case the dimension  are specific in the CustomSize property of the DeviceCapabilities class.
        /// </summary>
        [EnumMember] Custom = 1,
        [EnumMember] A3 = 2,
        [EnumMember] A4 = 4,
        [EnumMember] A5 = 8,
        [EnumMember] Letter = 16,
        [EnumMember] Legal = 32,
        [EnumMember] Ledger = 64,
        [EnumMember] HalfLetter = 128,

        // The names the scanner (049) also uses for these values: its profile code and the migration of its older
        // settings files. Not part of the contract (no EnumMember).
        Unknown = Unspecified, FORMAT_AUTO = Unspecified, FORMAT_A4 = A4, FORMAT_A4_2 = A4, FORMAT_A4_3 = A4,
        FORMAT_LETTER = Letter, FORMAT_LETTER_2 = Letter, FORMAT_LETTER_3 = Letter
    }

    /// <summary>
    /// Each value equals its dots per inch, so the numeric value can be used as DPI directly; for
    /// example DPI300 casts to 300.
    /// </summary>
    [DataContract]
    public enum Resolution
    {
        [EnumMember] Unspecified = 0,
        [EnumMember] DPI150 = 150,
        [EnumMember] DPI200 = 200,
        [EnumMember] DPI240 = 240,
        [EnumMember] DPI250 = 250,
        [EnumMember] DPI300 = 300,
        [EnumMember] DPI400 = 400,
        [EnumMember] DPI600 = 600,

        // The names the scanner (049) also uses for these values: its profile code and the migration of its older
        // settings files. Not part of the contract (no EnumMember).
        R150 = DPI150, R200 = DPI200, R240 = DPI240, R250 = DPI250, R300 = DPI300,
        Dpi150 = DPI150, Dpi200 = DPI200, Dpi240 = DPI240, Dpi250 = DPI250, Dpi300 = DPI300, Dpi400 = DPI400, Dpi600 = DPI600,
        RESOLUTION_150 = DPI150, RESOLUTION_200 = DPI200, RESOLUTION_250 = DPI250, RESOLUTION_300 = DPI300,
        RESOLUTION_400 = DPI400, RESOLUTION_600 = DPI600
    }
    
}
