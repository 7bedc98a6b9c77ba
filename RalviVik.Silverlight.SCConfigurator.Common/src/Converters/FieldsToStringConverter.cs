namespace RalviVik.Silverlight.SCConfigurator.Common.Converters
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using System.Windows.Data;

    using RalviVik.WAFServices.DataContracts.FileCabinet;

    /// <summary>
    /// Displays the visible DialogField entries of a list as their DisplayName values separated by
    /// ", ". ConvertBack is not supported and throws.
    /// </summary>
    public class FieldsToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a List<DialogField> is recognised. Null or any other type skips the block and
            // yields an empty string, not "-".
            List<DialogField> dialogFields = value as List<DialogField>;

            StringBuilder fields = new StringBuilder();
            if (dialogFields != null)
            {
                // An empty list yields "-". A non-empty list whose fields are all hidden yields an
                // empty string instead.
                if (dialogFields.Count == 0)
                {
                    return "-";
                }

                foreach (DialogField field in dialogFields)
                {
                    if (field.Visible)
                    {
                        fields.Append(field.DisplayName);
                        fields.Append(", ");
                    }
                }

                // The length guard keeps Remove from running when no field was visible. With
                // visible fields X and Y, "X, Y, " becomes "X, Y".
                if (fields.Length >= 2)
                {
                    fields.Remove(fields.Length - 2, 2);
                }
            }

            return fields.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
