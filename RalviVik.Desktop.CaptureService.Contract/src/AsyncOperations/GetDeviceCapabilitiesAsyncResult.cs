/*
 * Pending-operation record for a capabilities query on one device, carrying that device and the
 * resulting capabilities.
 */
using System;

namespace RalviVik.Desktop.CaptureService.Contract.AsyncOperations
{
    public class GetDeviceCapabilitiesAsyncResult : AsyncResult
    {
        private DeviceInformation device;
        /// <summary>
        /// Null until assigned; set it before OnCompleted so the callback can read it.
        /// </summary>
        private DeviceCapabilities result;

        public DeviceInformation Device
        {
            get { return device; }
            set { device = value; }
        }

        public DeviceCapabilities Result
        {
            get { return result; }
            set { result = value; }
        }

        public GetDeviceCapabilitiesAsyncResult(AsyncCallback callback, object state)
            : base(callback, state)
        {
        }

    }
}
