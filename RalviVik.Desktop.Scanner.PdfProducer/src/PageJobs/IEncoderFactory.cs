/*
 * Creates a WPF bitmap encoder for a given bitmap frame.
 */
using System.Windows.Media.Imaging;

namespace RalviVik.Desktop.Scanner.PdfProducer.PageJobs
{
    public interface IEncoderFactory
    {
        BitmapEncoder Create(BitmapFrame frame);
    }
}
