/*
 * Converts a bool to Visible or Collapsed; a parameter that parses as a bool decides which value
 * counts as visible, otherwise true is visible.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace RalviVik.Silverlight.Controls4.Converters
{
    public class BoolToVisibility : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or non-bool value throws here, because the unboxing cast is unchecked.
            bool b = (bool)value;

            bool? refBool = null;

            if (parameter != null)
            {
                bool parsedParameter = true;
                bool success = bool.TryParse(parameter.ToString(), out parsedParameter);
                if (success)
                    refBool = parsedParameter;
            }


            // Example: value false with parameter "False" gives Visible; with parameter "abc"
            // TryParse fails, so false gives Collapsed.
            if (refBool.HasValue)
            {
                if (refBool.Value == b)
                    return Visibility.Visible;

                return Visibility.Collapsed;
            }
            else
            {
                if (b)
                    return Visibility.Visible;
                return Visibility.Collapsed;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
