/*
 * Pending-operation record for a device query, holding the family asked for and the device array
 * found.
 */
using System;

namespace RalviVik.Desktop.CaptureService.Contract.AsyncOperations
{
    public class GetConnectedDevicesAsyncResult : AsyncResult
    {
        private DeviceFamily family;
        /// <summary>
        /// Null until assigned, unlike the error path of GetConnectedDevicesEventArgs, which uses
        /// an empty array.
        /// </summary>
        private DeviceInformation[] result;

        public DeviceFamily DeviceFamily
        {
            get { return family; }
            set { family = value; }
        }

        public DeviceInformation[] Result
        {
            get { return result; }
            set { result = value; }
        }

        public GetConnectedDevicesAsyncResult(AsyncCallback callback, object state)
            : base(callback, state)
        {
        }

    }
}
