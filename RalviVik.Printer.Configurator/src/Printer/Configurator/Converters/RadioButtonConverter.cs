/*
 * Binds a group of radio buttons to one enum property, with each button passing its enum member
 * name as the parameter. Convert checks a button when the value's text equals that parameter.
 * ConvertBack turns a checked button back into the enum member, matched case-insensitively. An
 * unchecked button gives null.
 */
using System;
using System.Windows.Data;

namespace RalviVik.Printer.Configurator.Converters
{
  public class RadioButtonConverter : IValueConverter
  {
    public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (value == null)
      {
        return false;
      }
      return value.ToString() == parameter.ToString();
    }

    public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (value == null)
      {
        return false;
      }
      if ((bool)value == false)
      {
        return null;
      }

      return Enum.Parse(targetType, parameter.ToString(), true);
    }
  }
}
