/*
 * Chooses the image encoder for a page's target image from the scanned frame's pixel format and
 * resolution: lossless CCITT Group 4 TIFF for 1-bit images, JPEG otherwise, with lower quality at
 * higher DPI.
 */
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RalviVik.Desktop.Scanner.PdfProducer.PageJobs
{
    public class EncoderFactory : IEncoderFactory
    {
        public BitmapEncoder Create(BitmapFrame frame)
        {
            // Both formats store one bit per pixel, which Group 4 fax compression handles
            // losslessly.
            var is1bit = frame.Format == PixelFormats.BlackWhite || frame.Format == PixelFormats.Indexed1;

            if (is1bit)
            {
                // GroupIV is the best compression mode for 1-bit images
                var encoder = new TiffBitmapEncoder()
                {
                    Compression = TiffCompressOption.Ccitt4
                };

                return encoder;
            }
            else
            {
                // DpiX is truncated to an int, so 174.9 DPI counts as 174 and gets quality 70.
                var quality = GetQualityValueForResolution((int)frame.DpiX);

                var encoder = new JpegBitmapEncoder()
                {
                    QualityLevel = quality
                };

                return encoder;
            }
        }

        /// <summary>
        /// Higher resolutions get lower JPEG quality to keep file size in check, e.g. 150 DPI gives
        /// 70, 200 gives 60, 300 gives 40 and 600 gives 20; each bound is the lower edge of its
        /// band.
        /// </summary>
        private static int GetQualityValueForResolution(int resolution)
        {
            if (resolution < 175) return 70;
            if (resolution >= 175 && resolution < 225) return 60;
            if (resolution >= 225 && resolution < 275) return 50;
            if (resolution >= 275 && resolution < 350) return 40;
            if (resolution >= 350 && resolution < 500) return 30;
            if (resolution >= 500) return 20;

            return 50;
        }
    }
}
