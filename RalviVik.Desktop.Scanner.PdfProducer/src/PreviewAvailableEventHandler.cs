/*
 * Signature for handlers of the producer's OnPreviewAvailable event.
 */
namespace RalviVik.Desktop.Scanner.PdfProducer
{
    public delegate void PreviewAvailableEventHandler(object sender, PreviewAvailableEventArgs e);
}
