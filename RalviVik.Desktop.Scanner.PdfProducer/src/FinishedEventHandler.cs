/*
 * Signature for handlers of the producer's OnFinished event, carrying FinishedEventArgs.
 */
namespace RalviVik.Desktop.Scanner.PdfProducer
{
    public delegate void FinishedEventHandler(object sender, FinishedEventArgs e);
}
