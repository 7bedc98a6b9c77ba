/*
 * Completion data for fetching one acquired item; on success Result holds the item, and on error
 * it is null with the exception kept by the base class.
 */
using System;

namespace RalviVik.Desktop.CaptureService.Contract
{
    // ReSharper disable once InconsistentNaming
    public class GetAcquiredItemEventArgs : BaseEventArgs
    {
        private AcquiredItem result;

        public AcquiredItem Result
        {
            get { return result; }
        }

        public GetAcquiredItemEventArgs(AcquiredItem acquisitionResult)
        {
            result = acquisitionResult;
        }

        public GetAcquiredItemEventArgs(Exception exception)
            : base(exception)
        {
            result = null;
        }
    }
}
