/*
 * Outcome codes for service calls, serialized through EnumMember. Explicit numbers keep zero as
 * Ok, the default value.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.CaptureService.Contract
{
    // ReSharper disable once InconsistentNaming
    [DataContract]
    public enum Status
    {
        [EnumMember]
        Ok = 0,
        [EnumMember]
        NeedsUserIntervention = 1,
        [EnumMember]
        Unknown = 2
    }
}
