using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl
{
    /// <summary>
    /// The scan profile editor: shows a profile and tells when its device comes and goes.
    /// </summary>
    public interface IScanTemplateControlVM
    {
        ScanTemplateM CurrentScanTemplate { get; }
        event EventHandler<DeviceAvailability> DeviceAvailabilityChanged;
        void Display(ScanTemplateM template);
    }
}
