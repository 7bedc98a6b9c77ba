/*
 * Passes non-empty strings through, replaces an empty string by the converter parameter when that
 * is a string, and turns every non-string value, null included, into an empty string.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace RalviVik.Silverlight.Controls4.Converters
{
    public class EmptyStringConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string defaultValue = parameter as string;
            string newValue = value as string;

            if (newValue != null)
            {
                if (string.IsNullOrEmpty(newValue))
                {
                    if (defaultValue != null)
                        return defaultValue;
                    return string.Empty;
                }

                return newValue;
            }

            // A non-string value such as a number also ends here; it is not converted through
            // ToString.
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
