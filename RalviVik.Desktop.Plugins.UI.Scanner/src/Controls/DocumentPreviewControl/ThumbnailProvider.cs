/*
 * Loads image files into frozen in-memory bitmaps for thumbnails, falling back to an error image
 * embedded in the assembly when a file cannot be loaded. Both paths go through
 * ConvertStreamToImage, which decodes the whole stream during EndInit so the source can be closed
 * at once and the file is not kept open. The error image is cached in a field once it loads. A
 * failed load leaves the field null, so the next call tries again.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Media.Imaging;

using RalviVik.Desktop.Logging;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl
{
    public class ThumbnailProvider : IThumbnailProvider
    {
        private static readonly ILogger logger = Logger.GetLogger(typeof(ThumbnailProvider));

        private BitmapImage errorThumbnail;

        public BitmapImage GetThumbnailOrErrorImage(FileInfo file)
        {
            var image = GetInMemoryImageFromFile(file);
            return image ?? GetErrorThumbnail();
        }

        public BitmapImage GetInMemoryImageFromFile(FileInfo file)
        {
            // A null or missing file gives null, which GetThumbnailOrErrorImage turns into the
            // error image.
            if (file == null || !file.Exists)
            {
                return null;
            }

            BitmapImage image = null;
            try
            {
                using (var stream = new FileStream(file.FullName, FileMode.Open, FileAccess.Read))
                {
                    image = ConvertStreamToImage(image, stream);
                }
            }
            catch
            {
                // Any failure to open or decode is swallowed and reported as null, without
                // logging.
                return null;
            }

            return image;
        }

        public BitmapImage GetErrorThumbnail()
        {
            if (errorThumbnail != null)
            {
                return errorThumbnail;
            }

            BitmapImage image = null;

            try
            {
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                // This takes the first manifest resource whose name ends with the file name, since
                // embedded resource names carry a namespace prefix. If none matches, the image
                // stays null.
                string resourceName = executingAssembly.GetManifestResourceNames().Where(x => x.EndsWith("ErrorThumb.jpg")).FirstOrDefault();

                if (!string.IsNullOrEmpty(resourceName))
                {
                    using (Stream stream = executingAssembly.GetManifestResourceStream(resourceName))
                    {
                        image = ConvertStreamToImage(image, stream);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("Unable to extract and convert the error thumbnail.", e);
            }

            errorThumbnail = image;
            return image;
        }

        private static BitmapImage ConvertStreamToImage(BitmapImage bitmapImage, Stream stream)
        { 
            bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            bitmapImage.StreamSource = stream;
            // OnLoad makes EndInit read all pixels, so the stream can be closed on the next lines
            // without losing the image.
            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
            bitmapImage.EndInit();
            bitmapImage.StreamSource.Close();
            bitmapImage.StreamSource.Dispose();
            // Freezing makes the bitmap read-only and usable from threads other than the one that
            // created it.
            bitmapImage.Freeze();
            return bitmapImage;
        }
    }
}
