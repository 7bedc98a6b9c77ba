using System.Runtime.Serialization;

namespace RalviVik.Desktop.CaptureService.Contract
{
    /// <summary>
    /// The interface through which devices are looked for.
    /// </summary>
    [DataContract]
    public enum DeviceFamily
    {
        [EnumMember] ALL = 0,
        [EnumMember] TWAIN = 1,
        [EnumMember] WIA = 2,
        [EnumMember] NAPS2 = 3
    }

    /// <summary>
    /// The kind of driver a device is reached through.
    /// </summary>
    [DataContract]
    public enum DeviceType
    {
        [EnumMember] TWAINDEVICE = 0,
        [EnumMember] WIADEVICE = 1,
        [EnumMember] NAPS2DEVICE = 2
    }

    public static class Constants
    {
        /// <summary>Prefix of the scanner's temp file names.</summary>
        public const string DWScannerIdentifier = "DWS";
    }
}
