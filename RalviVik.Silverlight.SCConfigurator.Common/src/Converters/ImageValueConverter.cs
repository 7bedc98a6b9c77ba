namespace RalviVik.Silverlight.SCConfigurator.Common.Converters
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Windows.Data;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Builds a BitmapImage from raw image bytes for binding. A null or zero-length value gives an
    /// empty image, and ConvertBack always returns null.
    /// </summary>
    public class ImageValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            BitmapImage image = new BitmapImage();

            // The explicit cast throws InvalidCastException for a non-null value that is not a
            // byte array.
            if (value != null && ((byte[])value).Length > 0)
            {
                using (MemoryStream ms = new MemoryStream(value as byte[]))
                {
                    // SetSource is called inside the using block, so the stream is still open
                    // while the image is decoded.
                    image.SetSource(ms);
                }
            }

            return image;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
