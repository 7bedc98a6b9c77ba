/*
 * Delegate for events that report a change in acquisition state.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    public delegate void AcquisitionStateChangedEventHandler(object sender, AcquisitionStateChangedEventArgs args);
}
