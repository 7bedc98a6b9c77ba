/*
 * Delegate for the event raised when the local base settings have loaded.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
  public delegate void LocalSettingsBaseLoadedEventHandler(object sender, LocalSettingsBaseLoadedEventArgs args);
}
