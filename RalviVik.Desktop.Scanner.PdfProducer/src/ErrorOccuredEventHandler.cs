/*
 * Signature for handlers of the producer's and repository's error events.
 */
namespace RalviVik.Desktop.Scanner.PdfProducer
{
    public delegate void ErrorOccuredEventHandler(object sender, ErrorOccuredEventArgs e);
}
