/*
 * Completion data for a device query, carrying the device array returned by the service.
 */
using System;

namespace RalviVik.Desktop.CaptureService.Contract
{
    // ReSharper disable once InconsistentNaming
    public class GetConnectedDevicesEventArgs : BaseEventArgs
    {
        private DeviceInformation[] result;

        public DeviceInformation[] Result
        {
            get { return result; }
        }

        public GetConnectedDevicesEventArgs(DeviceInformation[] deviceInformation)
        {
            result = deviceInformation;
        }

        public GetConnectedDevicesEventArgs(Exception exception)
            : base(exception)
        {
            // Errors yield an empty array rather than null, so a subscriber can loop over Result
            // without a null check.
            result = new DeviceInformation[0];
        }

    }
}
