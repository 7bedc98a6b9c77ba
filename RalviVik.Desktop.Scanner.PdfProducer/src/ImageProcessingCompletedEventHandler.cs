/*
 * Signature for handlers notified when a page provider finishes processing an image.
 */
namespace RalviVik.Desktop.Scanner.PdfProducer
{
    internal delegate void ImageProcessingCompletedEventHandler(object sender, ImageProcessingCompletedEventArgs e);
}
