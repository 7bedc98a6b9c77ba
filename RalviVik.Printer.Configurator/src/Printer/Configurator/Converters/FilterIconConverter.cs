/*
 * Picks a status icon for a FieldVM that has no connections. The checks run in order: a
 * non-writable field shows a lock, a field filled by a dialog or file cabinet shows a gray flag,
 * and a field that must not stay empty shows a warning. For example, a writable, mandatory field
 * with no dialog or cabinet entry gets warning_16.png. A connected field, a non-FieldVM value or a
 * field matching no case gets an image with no source.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using RalviVik.Printer.Configurator.Wrappers;

namespace RalviVik.Printer.Configurator.Converters
{
	public class FilterIconConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			FieldVM myFieldVW = value as FieldVM;

			BitmapImage bi = new BitmapImage();
			if (myFieldVW != null)
			{
				// A null Connections list counts as having no connections.
				if (myFieldVW.Connections == null || myFieldVW.Connections.Count <= 0)
				{
					if (!myFieldVW.IsFieldWritable)
					{
						bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/locked_16.png", UriKind.Relative);
					}
					else if (myFieldVW.IsEntryDefinedByDialog || myFieldVW.IsEntryDefinedByFileCabinet)
					{
						bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/flag_gray_16.png", UriKind.Relative);
					}
					else if (!myFieldVW.FieldMayBeEmpty)
					{
						bi.UriSource = new Uri("/RalviVik.Printer.Configurator;component/Images/warning_16.png", UriKind.Relative);
					}
				}
			}

			return bi;
		}

    /// <summary>
    /// This method is disabled cause the filterIconConverter is a one way converter
    /// and will only be used to set the image.
    /// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

	}
}
