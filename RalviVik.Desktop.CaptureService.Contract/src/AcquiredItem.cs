using System.Runtime.Serialization;
using RalviVik.Desktop.CaptureService.Contract.Interfaces;

namespace RalviVik.Desktop.CaptureService.Contract
{
    /// <summary>
    /// Wire-level message for a single scanned image; the setters are private, so only the
    /// constructor fixes Image and IsFinished for the caller.
    /// </summary>
    [DataContract]
    // ReSharper disable once InconsistentNaming
    public class AcquiredItem : IAcquiredItem
    {
        [DataMember]
        public AcquiredImage Image { get; private set; }

        // if true it's the last message of a sequence (including ScannedDocuments)
        [DataMember]
        public bool IsFinished { get; private set; }

        public AcquiredItem(AcquiredImage image, bool isFinished)
        {
            Image = image;
            IsFinished = isFinished;            
        }

    }
}
