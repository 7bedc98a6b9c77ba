using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace RalviVik.Silverlight.SCConfigurator.Common.Converters
{
  /// <summary>
  /// Converts a file cabinet's ARGB colour code to the light display shade the target dialog page (009)
  /// groups its dialogs under (it asks with the parameter "light"); the same shades the Printer
  /// Configurator's converter gives. Unknown codes give black.
  /// </summary>
  public class FileCabinetColorToSolidColorBrushConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      string color = (string)value;
      SolidColorBrush scb = new SolidColorBrush(Colors.Black);
      switch (color.ToLower())
      {
        case "ff000000":
          scb = new SolidColorBrush(Color.FromArgb(255, 125, 125, 125));
          break;
        case "ff0000ff":
          scb = new SolidColorBrush(Color.FromArgb(255, 62, 169, 226));
          break;
        case "ff008000":
          scb = new SolidColorBrush(Color.FromArgb(255, 62, 189, 70));
          break;
        case "ffff0000":
          scb = new SolidColorBrush(Color.FromArgb(255, 253, 103, 104));
          break;
        case "ffffff00":
          scb = new SolidColorBrush(Color.FromArgb(255, 253, 234, 28));
          break;
      }

      return scb;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
