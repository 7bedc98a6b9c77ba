/*
 * Event data reporting a device whose availability changed, optionally with its capabilities and a
 * scan template. The constructor used decides CapabilitiesHaveBeenRetrieved. The two that take
 * capabilities set it true even when the capabilities passed are null, while the device-only one
 * sets it false. Capabilities and template stay settable after construction, but the device and
 * the flag do not.
 */
using System;

using RalviVik.Desktop.CaptureService.Contract;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls
{
    public class DeviceAvailabliltyChangedEventArgs : EventArgs
    {
        public DeviceInformation DeviceInfo { get; private set; }
        public DeviceCapabilities deviceCapabilities { get; set; }
        public ScanTemplateControl.ScanTemplateM ScanTemplateM { get; set; }
        public bool CapabilitiesHaveBeenRetrieved { get; private set; }

        public DeviceAvailabliltyChangedEventArgs(ScanTemplateControl.ScanTemplateM scanTemplateM, DeviceInformation deviceInfo, DeviceCapabilities deviceCapabilities)
        {
            DeviceInfo = deviceInfo;
            this.deviceCapabilities = deviceCapabilities;
            ScanTemplateM = scanTemplateM;
            CapabilitiesHaveBeenRetrieved = true;
        }

        public DeviceAvailabliltyChangedEventArgs(DeviceInformation deviceInfo, DeviceCapabilities deviceCapabilities)
        {
            DeviceInfo = deviceInfo;
            this.deviceCapabilities = deviceCapabilities;
            ScanTemplateM = null;
            CapabilitiesHaveBeenRetrieved = true;
        }

        /// <summary>
        /// In the device-only form the flag is false and the capabilities property keeps its
        /// default null, so readers should check the flag first.
        /// </summary>
        public DeviceAvailabliltyChangedEventArgs(DeviceInformation deviceInfo)
        {
            DeviceInfo = deviceInfo;
            deviceCapabilities = deviceCapabilities;
            ScanTemplateM = null;
            CapabilitiesHaveBeenRetrieved = false;
        }
    }
}
