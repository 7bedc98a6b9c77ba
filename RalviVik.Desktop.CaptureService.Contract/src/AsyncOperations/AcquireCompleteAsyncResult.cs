/*
 * Pending-operation record for AcquireComplete, holding the device, the settings and, once known,
 * the AcquisitionResult beside the inherited completion signal.
 */
using System;

namespace RalviVik.Desktop.CaptureService.Contract.AsyncOperations
{
    public class AcquireCompleteAsyncResult : AsyncResult
    {
        private DeviceInformation device;
        private AcquisitionProperties properties;
        private AcquisitionResult result;

        public DeviceInformation Device
        {
            get { return device; }
            set { device = value; }
        }

        public AcquisitionProperties Properties
        {
            get { return properties; }
            set { properties = value; }
        }

        /// <summary>
        /// Assign this before calling OnCompleted, because OnCompleted runs the callback, which is
        /// where a caller would read it.
        /// </summary>
        public AcquisitionResult Result
        {
            get { return result; }
            set { result = value; }
        }

        public AcquireCompleteAsyncResult(AsyncCallback callback, object state)
            : base(callback, state)
        {
        }

    }
}
