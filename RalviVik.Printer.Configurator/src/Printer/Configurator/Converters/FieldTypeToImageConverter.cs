/*
 * Picks an icon for a DWFieldType, choosing between an active and an inactive variant by a boolean
 * converter parameter. The value must be a boxed DWFieldType, because the direct cast throws for
 * any other type. The parameter must parse as a boolean; bool.Parse accepts "True" or "true".
 * Date, Memo, Text, Keyword and Decimal each have one image pair, and any other field type gives
 * an image with no source. For example, Decimal with parameter "false" loads numeric_field.png.
 */
using RalviVik.WAFServices.DataContracts.Common;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace RalviVik.Printer.Configurator.Converters
{
	public class FieldTypeToImageConverter : IValueConverter
	{

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			DWFieldType type = (DWFieldType)value;
			BitmapImage bi = new BitmapImage();
			// Parsed before the switch, so a bad parameter throws even for a field type that has
			// no icon.
			bool isActive = bool.Parse(parameter.ToString());

			switch (type)
			{
				case DWFieldType.Date:
					if (isActive)
					{
						bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/define_date_field_active.png", UriKind.Relative);
					}
					else
					{
						bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/date_field.png", UriKind.Relative);
					}
					break;
				case DWFieldType.Memo:
					if (isActive)
					{
						bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/memo_field_active.png", UriKind.Relative);
					}
					else
					{
						bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/memo_field.png", UriKind.Relative);
					}
					break;
				case DWFieldType.Text:
					if (isActive)
					{
						bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/text_field_indicator_active.png", UriKind.Relative);
					}
					else
					{
						bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/text_field_indicator.png", UriKind.Relative);
					}
					break;
				case DWFieldType.Keyword:
					if (isActive)
					{
						bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/keyword_field_active.png", UriKind.Relative);
					}
					else
					{
						bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/keyword_field.png", UriKind.Relative);
					}
					break;
				case DWFieldType.Decimal:
					if (isActive)
					{
						bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/numeric_field_active.png", UriKind.Relative);
					}
					else
					{
						bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/numeric_field.png", UriKind.Relative);
					}
					break;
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
