using System;
using System.Collections;
using System.Globalization;
using System.Windows.Data;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl
{
    /// <summary>
    /// For binding e.g. selected source/paper separator to UI-slider controls.
    /// </summary>
    public class EnumToDoubleConverter : IValueConverter
    {
        /// <summary>
        /// Convert integer to double.
        /// </summary>
        /// <param name="value">The integer.</param>
        /// <param name="targetType">Twain.PaperSeparator - has no effect - we always convert it to double.</param>
        /// <param name="param">not used</param>
        /// <param name="culture">not used</param>
        /// <returns>The converted value.</returns>
        public object Convert(object value, Type targetType, object param, CultureInfo culture)
        {
            int result = 0;

            try
            {
                // Unboxing to int only succeeds for a boxed int, so an enum value or a boxed
                // double lands in the catch below.
                result = (int)value;
            }
            catch (InvalidCastException)
            {
                // value.ToString() throws NullReferenceException instead when the bound value is
                // null.
                throw new InvalidCastException(string.Format("The value '{0}' is neither double nor int.", value.ToString()));
            }

            return (double)result;
        }

        /// <summary>
        /// Convert from numeric value to enum-value.
        /// </summary>
        /// <param name="value">Selected value.</param>
        /// <param name="targetType">The enum-type (i.e Twain.PaperSeparator).</param>
        /// <param name="param">Not used.</param>
        /// <param name="culture">Not used.</param>
        /// <returns>The enum value of the converted integer.</returns>
        public object ConvertBack(object value, Type targetType, object param, CultureInfo culture)
        {
            // The enum check comes first because GetEnumValues throws on a type that is not an
            // enum.
            if (!targetType.IsEnum)
            {
                throw new ArgumentException(string.Format("Type '{0}' is not an enum.", targetType.Name));
            }

            // Get the integer value
            int i = System.Convert.ToInt32(value);

            // Search the corresponding enum value
            Array values = targetType.GetEnumValues();
            foreach (object v in values)
            {
                // Unboxing to int works only for enums whose underlying type is int; other
                // underlying types throw here.
                if ((int)v == i)
                {
                    return v;
                }
            }
            // A slider position with no matching enum member fails loudly instead of picking a
            // neighbour.
            throw new ArgumentException(string.Format("Value '{0}' in type '{1}' not found.", i, targetType.Name));
        }
    }

    /// <summary>
    /// Converts the .Count-property of a generic list to bool.
    /// </summary>
    public class ItemCountToBooleanConverter : IValueConverter
    {
        /// <summary>
        /// Convert to bool.
        /// </summary>
        /// <param name="value">The binded value (has to be an IList).</param>
        /// <param name="targetType">not used</param>
        /// <param name="param">not used</param>
        /// <param name="culture">not used</param>
        /// <returns>True, if the value contains more than one element.</returns>
        public object Convert(object value, Type targetType, object param, CultureInfo culture)
        {
            // Any IList is accepted, not just generic lists, so arrays work too.
            IList list = value as IList;

            if (list == null)
            {
                throw new ArgumentException("value is not of type IList.");
            }

            // Zero and one item both give false; only two or more items give true, for example 3
            // items give true.
            if (list.Count == 0)
            {
                return false;
            }
            else if (list.Count == 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        /// <returns>Not implemented.</returns>
        public object ConvertBack(object value, Type targetType, object param, CultureInfo culture)
        {
            throw new System.NotImplementedException("Doesn't make sense.");
        }
    }
}
