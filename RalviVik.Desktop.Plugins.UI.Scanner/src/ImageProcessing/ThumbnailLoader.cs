/*
 * Loads an image file into a frozen, fully decoded bitmap. When the file is null, missing or
 * cannot be read, it falls back to an error image embedded in the assembly. That image is found by
 * the suffix of its resource name and cached in a field. Both paths share one helper, which
 * decodes the whole stream at once.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Media.Imaging;
using RalviVik.Desktop.Logging;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
    public class ThumbnailLoader : IThumbnailLoader
    {
        private BitmapImage errorThumbnail;
        private static readonly ILogger logger = Logger.GetLogger(typeof(ThumbnailLoader));

        public BitmapImage GetThumbnailOrDefault(FileInfo file)
        {
            BitmapImage thumbnail = GetInMemoryImageFromFile(file);
            // This can still return null if the embedded error image is absent or fails to load.
            return thumbnail ?? GetErrorThumbnail();
        }

        private BitmapImage GetInMemoryImageFromFile(FileInfo file)
        {
            if (file == null || !file.Exists)
            {
                return null;
            }
            BitmapImage thumbnail = null;
            // Any exception while opening or decoding the file yields null, which leads to the
            // error thumbnail. Nothing is logged on this path.
            try
            {
                using (var stream = new FileStream(file.FullName, FileMode.Open, FileAccess.Read))
                {
                    thumbnail = ConvertStreamToImage(thumbnail, stream);
                }
            }
            catch
            {
                return null;
            }
            return thumbnail;
        }

        private BitmapImage GetErrorThumbnail()
        {
            if (errorThumbnail != null)
            {
                return errorThumbnail;
            }
            BitmapImage thumbnail = null;
            try
            {
                var assembly = Assembly.GetExecutingAssembly();
                string resourceName = assembly.GetManifestResourceNames().Where(x => x.EndsWith("ErrorThumb.jpg")).FirstOrDefault();
                if (!String.IsNullOrEmpty(resourceName))
                {
                    using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                    {
                        thumbnail = ConvertStreamToImage(thumbnail, stream);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Unable to extract and convert the error thumbnail.", ex);
            }
            // A failed load stores null, so the next call tries to load the image again.
            errorThumbnail = thumbnail;
            return thumbnail;
        }

        /// <summary>
        /// The incoming bitmapImage argument is replaced, not used. With OnLoad, the whole stream
        /// is decoded during EndInit, so the stream can be closed right after. Freeze makes the
        /// bitmap read-only and usable from other threads.
        /// </summary>
        private static BitmapImage ConvertStreamToImage(BitmapImage bitmapImage, Stream stream)
        {
            bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            bitmapImage.StreamSource = stream;
            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
            bitmapImage.EndInit();
            bitmapImage.StreamSource.Close();
            bitmapImage.StreamSource.Dispose();
            bitmapImage.Freeze();
            return bitmapImage;
        }
    }
}
