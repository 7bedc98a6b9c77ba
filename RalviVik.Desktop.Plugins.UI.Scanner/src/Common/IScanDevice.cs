/*
 * Declares a base class that holds a device's information and capabilities as private properties.
 */
using RalviVik.Desktop.CaptureService.Contract;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    public class IScanDevice
    {
        DeviceInformation DeviceInformation { get; set; }

        DeviceCapabilities Capabilities { get; set; }
    }
}
