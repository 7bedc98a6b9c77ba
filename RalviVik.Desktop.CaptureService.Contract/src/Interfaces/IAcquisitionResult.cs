/*
 * Outcome of a complete acquisition: the images produced and whether the run succeeded.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.CaptureService.Contract.Interfaces
{
    public interface IAcquisitionResult
    {
        [DataMember]
        AcquiredImage[] Images { get; }

        [DataMember]
        bool Succeeded { get; }
    }
}
