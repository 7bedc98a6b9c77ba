/*
 * WPF binding converters that map a bool to Visible or Collapsed, one directly and one inverted;
 * each ConvertBack treats only Visible as the shown state.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls
{
    public class BoolToVisibilityCollapsedConverter : IValueConverter
    {
        /// <summary>
        /// The cast throws when the binding passes null or a non-bool value.
        /// </summary>
        public object  Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var x = (bool)value;
            if (!x)
            {
                return System.Windows.Visibility.Collapsed;
            }
            else
            {
                return System.Windows.Visibility.Visible;
            }
        }

        public object  ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Hidden and Collapsed both map back to false.
            return (System.Windows.Visibility)value == System.Windows.Visibility.Visible;
        }
    }

    public class InverseBoolToVisibilityCollapsedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // true hides the element and false shows it, the reverse of the converter above.
            var x = (bool)value;
            if (x)
            {
                return System.Windows.Visibility.Collapsed;
            }
            else
            {
                return System.Windows.Visibility.Visible;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Visible maps back to false; Hidden and Collapsed give true.
            return !((System.Windows.Visibility)value == System.Windows.Visibility.Visible);
        }
    }


}
