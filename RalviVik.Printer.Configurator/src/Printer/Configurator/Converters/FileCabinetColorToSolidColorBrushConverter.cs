/*
 * Turns a file cabinet color string into a fully opaque display brush. The string is matched
 * case-insensitively against five fixed values, each with its own RGB triple. An unmatched string
 * keeps the plain Colors.Black brush, which is not the brush picked for "ff000000". A null value
 * throws at ToLower. A new brush is created on every call.
 */
using System;
using System.Windows.Media;
using System.Globalization;
using System.Windows.Data;

namespace RalviVik.Printer.Configurator.Converters
{
  public class FileCabinetColorToSolidColorBrushConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      string color = (string)value;
      SolidColorBrush scb = new SolidColorBrush(Colors.Black);
      switch (color.ToLower())
      {
        // 'ff000000' --> standard, Schwarz
        case "ff000000":
          scb = new SolidColorBrush(Color.FromArgb(255, 125, 125, 125));
          break;
        // 'ff0000ff' --> Blau
        case "ff0000ff":
          scb = new SolidColorBrush(Color.FromArgb(255, 62, 169, 226));
          break;
        // 'ff008000' --> Grün
        case "ff008000":
          scb = new SolidColorBrush(Color.FromArgb(255, 62, 189, 70));
          break;
        // 'ffff0000' --> Rot
        case "ffff0000":
          scb = new SolidColorBrush(Color.FromArgb(255, 253, 103, 104));
          break;
        // 'ffffff00' --> Gelb
        case "ffffff00":
          scb = new SolidColorBrush(Color.FromArgb(255, 253, 234, 28));
          break;
      }

      return scb;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Supports one-way bindings only.
      throw new NotImplementedException();
    }
  }
}
