/*
 * Converts a ValueTargetVM collection into a Visibility, selected by a numeric converter
 * parameter. Group 0 is visible only while the collection is empty, and any other group only while
 * it holds items. For example, parameter "1" with three items gives Visible, and with none gives
 * Collapsed. Any other value type collapses the element. The parameter must be an integer string.
 */
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.Silverlight.Common;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace RalviVik.Printer.Configurator.Converters
{
	public class ConnectionCountToVisibility : IValueConverter
  {

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      int visibilityGroup = int.Parse(parameter.ToString());

      BulkObservableCollection<ValueTargetVM> collection = value as BulkObservableCollection<ValueTargetVM>;
      if (collection == null)
        return Visibility.Collapsed;

      if (collection.Count == 0)
      {
        if (visibilityGroup == 0)
          return Visibility.Visible;
        else
          return Visibility.Collapsed;
      }
      else
      {
        if (visibilityGroup == 0)
          return Visibility.Collapsed;
        else
          return Visibility.Visible;
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Supports one-way bindings only.
      throw new NotImplementedException();
    }
    
  }
}
