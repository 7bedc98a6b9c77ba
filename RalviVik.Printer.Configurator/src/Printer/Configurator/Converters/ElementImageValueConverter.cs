/*
 * Maps an element kind name to its 16-pixel icon, returned as a BitmapImage with a relative
 * component URI. For example, "TableSegment" loads MultiPageTable_16.png, and "TableZone" loads
 * tp_Table_16.png. A non-string value or an unknown name gives a BitmapImage with no UriSource, so
 * nothing is shown. Names must match exactly and are case-sensitive.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace RalviVik.Printer.Configurator.Converters
{
	public class ElementImageValueConverter : IValueConverter
	{

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{

			// A new image is built on every call, so no bitmap is shared between bound elements.
			BitmapImage bi = new BitmapImage();

			if (value is string)
			{
				switch ((string)value)
				{
					case "ItemZone":
						bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/tp_Zone_16.png", UriKind.Relative);
						break;
          case "BarcodeZone":
            bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/BarcodeZone_16.png", UriKind.Relative);
            break;
					case "Anchor":
						bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/tp_Anchor_16.png", UriKind.Relative);
						break;
					case "TableZone":
            bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/tp_Table_16.png", UriKind.Relative);
						break;
					case "TableSegment":
            bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/MultiPageTable_16.png", UriKind.Relative);
						break;
          case "ColumnZone":
            bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/ColumnZone_16.png", UriKind.Relative);
            break;
				}
			}

			return bi;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Supports one-way bindings only.
			throw new NotImplementedException();
		}

	}
}
