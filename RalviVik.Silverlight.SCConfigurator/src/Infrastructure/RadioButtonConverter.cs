using System;
using System.Windows.Data;

namespace RalviVik.Silverlight.SCConfigurator.Infrastructure
{
    /// <summary>
    /// Checked when the bound enum value's name matches the parameter; checking the radio button
    /// sets the value the parameter names (the form of the Printer Configurator's RadioButtonConverter).
    /// An unchecked button sets nothing: the button checked in its place sets the value.
    /// </summary>
    public class RadioButtonConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return false;
            }
            return value.ToString() == parameter.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || (bool)value == false)
            {
                return Binding.DoNothing;
            }
            return Enum.Parse(targetType, parameter.ToString(), true);
        }
    }
}
