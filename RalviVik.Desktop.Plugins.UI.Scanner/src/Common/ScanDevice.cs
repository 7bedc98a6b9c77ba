/*
 * Pairs a capture-service device description with its capabilities; capabilities start unset and
 * ScanDeviceProvider fills them in after its first successful request.
 */
using RalviVik.Desktop.CaptureService.Contract;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    public class ScanDevice : IScanDevice
    {
        public DeviceInformation DeviceInformation { get; set; }
        public DeviceCapabilities Capabilities { get; set; }

        public ScanDevice(DeviceInformation deviceInformation)
        {
            this.DeviceInformation = deviceInformation;
        }
    }
}
