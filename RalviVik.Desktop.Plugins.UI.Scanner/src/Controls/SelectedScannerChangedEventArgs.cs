/*
 * Event data for a change of selected scanner, pairing the new device's information with its
 * capabilities. Both are fixed at construction and read-only to subscribers.
 */
using System;

using RalviVik.Desktop.CaptureService.Contract;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls
{
    public class SelectedScannerChangedEventArgs : EventArgs
    {
        public DeviceInformation DeviceInfo { get; private set; }
        public DeviceCapabilities Capabilities { get; private set; }

        public SelectedScannerChangedEventArgs(DeviceInformation deviceInfo, DeviceCapabilities capabilities)
        {
            DeviceInfo = deviceInfo;
            Capabilities = capabilities;
        }
    }
}
