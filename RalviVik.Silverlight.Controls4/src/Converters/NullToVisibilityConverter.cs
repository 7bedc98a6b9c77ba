/*
 * Collapses the target when the bound value is null and shows it for any other value, including an
 * empty string, zero or false; converting back is not supported.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace RalviVik.Silverlight.Controls4.Converters
{
    public class NullToVisibilityConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return Visibility.Collapsed;
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
