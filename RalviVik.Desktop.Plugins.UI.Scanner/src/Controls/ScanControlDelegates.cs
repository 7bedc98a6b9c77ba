/*
 * Handler signatures for the scan control's events. The cancel handler takes plain EventArgs and
 * gets no data.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls
{
    public delegate void AutoUploadEnabledChangedEventHandler(object sender, AutoUploadEnabledChangedEventArgs args);
    public delegate void SelectedScanTemplateChangedEventHandler(object sender, SelectedScanTemplateChangedEventArgs args);
    public delegate void AcquisitioStartedEventHandler(object sender, AcquisitioStartedEventArgs args);
    public delegate void AcquisitioCanceledEventHandler(object sender, System.EventArgs args);
}
