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
        [EnumMember] Feeder = 2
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
        [EnumMember] ManualDuplex = 4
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
        [EnumMember] Grayscale = 4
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
        [EnumMember] HalfLetter = 128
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
        [EnumMember] DPI600 = 600
    }
    
}
