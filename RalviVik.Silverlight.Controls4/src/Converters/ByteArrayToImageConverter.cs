using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace RalviVik.Silverlight.Controls4.Converters
{
    /// <summary>
    /// Turns image bytes into a BitmapImage. Null or empty input gives an empty image instead of
    /// null.
    /// </summary>
    public class ByteArrayToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var bitmapImage = new BitmapImage();

            // A value that is not a byte array throws on this cast.
            if (value != null && ((byte[])value).Length > 0)
            {
                //Wandelt den ByteArray in ein MemoryStream um
                using (var ms = new MemoryStream(value as byte[]))
                {
                    //Setzt den aus dem Stream erzeugten Speicher für das Bildobjekt und gibt dieses zurück
                    bitmapImage.SetSource(ms);
                }
            }

            return bitmapImage;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
