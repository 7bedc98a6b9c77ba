/*
 * Wraps the outcome of an AcquireComplete call for its completion event, holding either the
 * returned AcquisitionResult or, through the base class, the exception that ended the call.
 */
using System;

namespace RalviVik.Desktop.CaptureService.Contract
{
    // ReSharper disable once InconsistentNaming
    public class AcquireCompleteEventArgs : BaseEventArgs
    {
        private AcquisitionResult result;

        public AcquisitionResult Result
        {
            get { return result; }
        }

        public AcquireCompleteEventArgs(AcquisitionResult acquisitionResult)
        {
            result = acquisitionResult;
        }

        public AcquireCompleteEventArgs(Exception exception)
            : base(exception)
        {
            // On error the result is built from null rather than left null.
            result = new AcquisitionResult(null);
        }
    }
}
