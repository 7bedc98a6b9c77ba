/*
 * Delegate for events raised when a document is created and queued.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    public delegate void DocumentCreatedAndQueuedEventHandler(object sender, DocumentCreatedEventArgs args);
}
