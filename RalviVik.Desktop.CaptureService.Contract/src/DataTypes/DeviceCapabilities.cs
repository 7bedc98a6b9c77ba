/*
 * Describes what a device offers as arrays of allowed values plus a custom-size limit, fixed at
 * construction and exposed read-only. The data contract serializer still fills the private setters
 * when it reads a message.
 */
using System.Runtime.Serialization;
using RalviVik.Desktop.CaptureService.Contract.Interfaces;

namespace RalviVik.Desktop.CaptureService.Contract
{
    /// <summary>
    /// What a device can do; the values are fixed by the constructor.
    /// </summary>
    [DataContract]
    public class DeviceCapabilities : IDeviceCapabilities
    {
        public DeviceCapabilities(Source[] sources, Mode[] modes, Chromaticity[] chromaticities, PaperFormat[] paperFormats,
            CustomSize customSize, Resolution[] resolutions, bool hasNativeUserInterface)
        {
            // The arrays are stored as given, so a null array stays null and later changes to the
            // caller's array show through.
            Sources = sources;
            Modes = modes;
            Chromaticities = chromaticities;
            PaperFormats = paperFormats;
            CustomSize = customSize;
            Resolutions = resolutions;
            HasNativeUserInterface = hasNativeUserInterface;
        }

        [DataMember]
        public Source[] Sources { get; private set; }

        [DataMember]
        public Mode[] Modes { get; private set; }

        [DataMember]
        public Chromaticity[] Chromaticities { get; private set; }

        [DataMember]
        public PaperFormat[] PaperFormats { get; private set; }

        [DataMember]
        public CustomSize CustomSize { get; private set; }

        [DataMember]
        public Resolution[] Resolutions { get; private set; }

        /// <summary>
        /// IsRequired = false lets a message without this member deserialize, leaving the value
        /// false.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool HasNativeUserInterface { get; private set; }
    }

    /// <summary>
    /// The largest custom paper a device takes, in millimetres.
    /// </summary>
    [DataContract]
    public class CustomSize
    {
        [DataMember]
        public int MaxWidth { get; set; }

        [DataMember]
        public int MaxHeight { get; set; }
    }
}
