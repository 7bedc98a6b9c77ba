/*
 * Event data pairing a scanner's device information with the result of a capabilities request.
 * That result is either the capabilities that were retrieved or the exception that stopped them,
 * and the base class holds it.
 */
using System;

using RalviVik.Desktop.CaptureService.Contract;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    public class CapabilitiesEventArgs : GetCapabilitiesEventArgs
    {
        public DeviceInformation DeviceInformation
        {
            get; private set;
        }
        
        public CapabilitiesEventArgs(DeviceInformation deviceInformation, Exception ex) : base(ex)
        {
            this.DeviceInformation = deviceInformation;
        }

        public CapabilitiesEventArgs(DeviceInformation deviceInformation, DeviceCapabilities capabilities) : base(capabilities)
        {
            this.DeviceInformation = deviceInformation;

        }
    }
}
