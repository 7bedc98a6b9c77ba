using System.Runtime.Serialization;

namespace RalviVik.Desktop.CaptureService.Contract.Interfaces
{
    [DataContract]
    public enum Orientation
    {
        [EnumMember] Unspecified = 0,
        [EnumMember] Portrait = 1,
        [EnumMember] Landscape = 2,

        // The names the scanner (049) also uses for these values. Not part of the contract (no EnumMember).
        Unknown = Unspecified
    }

    /// <summary>
    /// Values run symmetrically from -2 to 2 around M = 0, so casting gives a signed step from the
    /// default level.
    /// </summary>
    [DataContract]
    public enum Contrast
    {
        [EnumMember] XS = -2,
        [EnumMember] S = -1,
        [EnumMember] M = 0,
        [EnumMember] L = 1,
        [EnumMember] XL = 2,

        // The names the scanner (049) also uses for these values. Not part of the contract (no EnumMember).
        Contrast0 = M
    }

    /// <summary>
    /// Same -2 to 2 scale as Contrast, with M = 0 as the default level.
    /// </summary>
    [DataContract]
    public enum Brightness
    {
        [EnumMember] XS = -2,
        [EnumMember] S = -1,
        [EnumMember] M = 0,
        [EnumMember] L = 1,
        [EnumMember] XL = 2,

        // The names the scanner (049) also uses for these values. Not part of the contract (no EnumMember).
        Brightness0 = M
    }
}
