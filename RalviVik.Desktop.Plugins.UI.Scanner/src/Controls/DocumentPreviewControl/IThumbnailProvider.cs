/*
 * Declares how callers get bitmap images for a file: a thumbnail that falls back to an error
 * image, or an in-memory image.
 */
using System.IO;
using System.Windows.Media.Imaging;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl
{
    public interface IThumbnailProvider
    {
        BitmapImage GetThumbnailOrErrorImage(FileInfo file);
        BitmapImage GetInMemoryImageFromFile(FileInfo file);
        BitmapImage GetErrorThumbnail();
    }
}
