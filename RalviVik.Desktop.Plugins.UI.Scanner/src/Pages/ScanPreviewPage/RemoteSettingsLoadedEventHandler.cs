/*
 * Delegate for events that report that remote settings have loaded.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    public delegate void RemoteSettingsLoadedEventHandler(object sender, RemoteSettingsLoadedEventArgs args);
}
