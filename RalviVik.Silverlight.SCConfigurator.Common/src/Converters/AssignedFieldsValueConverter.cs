/*
 * One-way binding converter that shows a collection of RecognitionField objects as their
 * DBFieldName values joined by "; ". ConvertBack is not supported and throws.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.Converters
{
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Text;
    using System.Windows.Data;

    using RalviVik.WAFServices.DataContracts.SmartConnect;

    public class AssignedFieldsValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only an ObservableCollection<RecognitionField> matches. Any other type, null, or an
            // empty collection falls through to "-".
            ObservableCollection<RecognitionField> collection = value as ObservableCollection<RecognitionField>;

            if (collection != null && collection.Count > 0)
            {
                StringBuilder names = new StringBuilder();

                foreach (var column in collection)
                {
                    names.Append(column.DBFieldName);
                    names.Append("; ");
                }

                // Drops the trailing separator. For fields A and B the builder holds "A; B; ", and
                // removing the last two characters yields "A; B".
                names.Remove(names.Length - 2, 2);

                return names.ToString();
            }

            return "-";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
