/*
 * Delegate for events that report that local settings have loaded.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    public delegate void LocalSettingsLoadedEventHandler(object sender, LocalSettingsLoadedEventArgs args);
}
