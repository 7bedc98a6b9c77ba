namespace RalviVik.Silverlight.SCConfigurator.Common.Converters
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Data;

    using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;

    /// <summary>
    /// The sort fields converter.
    /// </summary>
    public class SortFieldsConverter : IValueConverter
    {
        #region Public Methods and Operators

        /// <summary>
        /// The convert.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="targetType">
        /// The target type.
        /// </param>
        /// <param name="parameter">
        /// The parameter.
        /// </param>
        /// <param name="culture">
        /// The culture.
        /// </param>
        /// <returns>
        /// The <see cref="object"/>.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Whatever collection is passed, the result is always a new empty collection.
            ObservableCollection<FieldWrapper> fields = value as ObservableCollection<FieldWrapper>;

            // Returning a fresh collection means the bound list shows no items regardless of
            // input.
            return new ObservableCollection<FieldWrapper>();
        }

        /// <summary>
        /// The convert back.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="targetType">
        /// The target type.
        /// </param>
        /// <param name="parameter">
        /// The parameter.
        /// </param>
        /// <param name="culture">
        /// The culture.
        /// </param>
        /// <returns>
        /// The <see cref="object"/>.
        /// </returns>
        /// <exception cref="NotImplementedException">
        /// </exception>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
