/*
 * Completion data for a capabilities query: the DeviceCapabilities on success, or null plus the
 * exception when the call failed.
 */
using System;

namespace RalviVik.Desktop.CaptureService.Contract
{
    // ReSharper disable once InconsistentNaming
    public class GetCapabilitiesEventArgs : BaseEventArgs
    {
        private DeviceCapabilities result;

        public DeviceCapabilities Result
        {
            get { return result; }
        }

        public GetCapabilitiesEventArgs(DeviceCapabilities capabilities)
        {
            result = capabilities;
        }

        public GetCapabilitiesEventArgs(Exception exception)
            : base(exception)
        {
            // Callers must test IsError before using Result.
            result = null;
        }
    }
}
