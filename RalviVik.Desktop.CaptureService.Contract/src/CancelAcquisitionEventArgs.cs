/*
 * Completion data for CancelAcquisition, carrying the Status returned by the service.
 */
using System;

namespace RalviVik.Desktop.CaptureService.Contract
{
    // ReSharper disable once InconsistentNaming
    public class CancelAcquisitionEventArgs : BaseEventArgs
    {
        private Status result;

        public Status Result
        {
            get { return result; }
        }

        public CancelAcquisitionEventArgs(Status status)
        {
            result = status;
        }

        public CancelAcquisitionEventArgs(Exception exception)
            : base(exception)
        {
            // With an exception the result reports NeedsUserIntervention instead of the default
            // Ok, so a failed cancel does not read as success.
            result = Status.NeedsUserIntervention;
        }
    }
}
