/*
 * Delegate for events that report that a preview image was created.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    public delegate void PreviewImageCreatedEventHandler(object sender, PreviewImageCreatedEventArgs args);
}
