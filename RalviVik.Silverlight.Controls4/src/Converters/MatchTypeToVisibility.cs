/*
 * Shows the target only when the value's ToString text equals, ignoring case, one entry of a
 * comma-separated parameter list.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace RalviVik.Silverlight.Controls4.Converters
{
    public class MatchTypeToVisibility : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string refString = parameter as string;

            // A missing or non-string parameter, or one made only of commas, collapses the target.
            if (refString == null)
                return Visibility.Collapsed;

            // Entries are not trimmed: parameter "Car,Bike" with value "bike" gives Visible, but
            // "Car, Bike" keeps " Bike" with its space, so "bike" gives Collapsed.
            var refStrings = refString.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            if (refStrings == null || refStrings.Length == 0)
                return Visibility.Collapsed;

            string compareValue = value != null ? value.ToString() : null;

            if (compareValue == null)
                return Visibility.Collapsed;

            foreach (var item in refStrings)
            {
                if (item.ToLowerInvariant().Equals(compareValue.ToLowerInvariant()))
                    return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
