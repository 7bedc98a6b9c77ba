using System.Runtime.Serialization;

namespace RalviVik.Desktop.CaptureService.Contract.Interfaces
{
    public interface IAcquiredItem
    {
        /// <summary>
        /// DataMember here does nothing for serialization; only the attributes on the concrete
        /// class count.
        /// </summary>
        [DataMember]
        AcquiredImage Image { get; }

        // if true it's the last message of a sequence (including ScannedDocuments)
        [DataMember]
        bool IsFinished { get; }
    }
}
