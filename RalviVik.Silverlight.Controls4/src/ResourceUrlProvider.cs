/*
 * Builds URIs for files under this assembly's Resources folder and offers them to XAML.
 * ResourceUrlProvider exposes GetUrl as a Func, and ResourceUrlConverter takes that Func as the
 * bound value and the file name as the converter parameter.
 */
using System;
using System.Windows.Data;

namespace RalviVik.Silverlight.Controls4
{
    public class ResourceUrlProvider
    {
        public const string CommonLocation = "/RalviVik.Silverlight.Controls4;component/Resources/";

        public Func<string, string> GetUrlCommand { get; private set; }

        public ResourceUrlProvider()
        {
            GetUrlCommand = GetUrl;
        }

        /// <summary>
        /// No separator is added, so the file name should not start with a slash. For example,
        /// "Icons/info_32.png" gives
        /// "/RalviVik.Silverlight.Controls4;component/Resources/Icons/info_32.png".
        /// </summary>
        public static string GetUrl(string file)
        {
            return CommonLocation + file;
        }
    }


    public class ResourceUrlConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var par = parameter as string;

            // A missing or non-string parameter throws ArgumentNullException. A value that is not
            // a Func<string, string> leaves getter null, so the call below throws
            // NullReferenceException.
            if (par == null)
            {
                throw new ArgumentNullException("missing resource");
            }

            var getter = value as Func<string, string>;
            return getter(par);
        }

        /// <summary>
        /// Conversion works one way only; converting back always throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
