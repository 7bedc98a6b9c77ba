/*
 * Whether a scan profile's device is present, as reported through DeviceAvailabilityChanged.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl
{
    public enum DeviceAvailability
    {
        Available,
        NotAvailable
    }
}
