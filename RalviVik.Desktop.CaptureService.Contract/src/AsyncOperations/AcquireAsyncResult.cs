/*
 * Pending-operation record for an Acquire call, keeping the target device and acquisition settings
 * next to the completion signal inherited from AsyncResult.
 */
using System;

namespace RalviVik.Desktop.CaptureService.Contract.AsyncOperations
{
    public class AcquireAsyncResult : AsyncResult
    {
        private DeviceInformation device;
        private AcquisitionProperties properties;

        /// <summary>
        /// Plain read-write slots with no validation; null is accepted.
        /// </summary>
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

        public AcquireAsyncResult(AsyncCallback callback, object state)
            : base(callback, state)
        {
        }

    }
}
