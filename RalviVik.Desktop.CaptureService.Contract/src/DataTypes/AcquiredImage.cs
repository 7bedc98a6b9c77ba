using System.Runtime.Serialization;
using RalviVik.Desktop.CaptureService.Contract.Interfaces;

namespace RalviVik.Desktop.CaptureService.Contract
{
    /// <summary>
    /// One scanned image: the file the service wrote, its SHA-256 hash when a secure image was asked
    /// for, the side of the sheet and its place in the acquisition.
    /// </summary>
    [DataContract]
    public class AcquiredImage : IQueueableItem
    {
        [DataMember]
        public string Path { get; set; }

        [DataMember]
        public byte[] Hash { get; set; }

        [DataMember]
        public bool IsFrontPage { get; set; }

        /// <summary>Counts every image of the acquisition, front and back sides.</summary>
        [DataMember]
        public int TotalOrdinal { get; set; }

        /// <summary>Counts the images of one side.</summary>
        [DataMember]
        public int Ordinal { get; set; }
    }

    /// <summary>
    /// The images acquired since the last call; IsFinished marks the last result of an acquisition.
    /// </summary>
    [DataContract]
    public class AcquisitionResult : IAcquisitionResult
    {
        public AcquisitionResult(AcquiredImage[] images)
        {
            Images = images;
            Succeeded = images != null;
        }

        [DataMember]
        public AcquiredImage[] Images { get; private set; }

        [DataMember]
        public bool Succeeded { get; private set; }

        [DataMember]
        public bool IsFinished { get; set; }
    }

    /// <summary>
    /// The outcome of a cancel request.
    /// </summary>
    [DataContract]
    public class CancelationResult
    {
        [DataMember]
        public Status Status { get; set; }
    }
}
