/*
 * Turns a file cabinet color string into a file cabinet icon. Five strings, compared after
 * lowering their case, each select a name suffix that is inserted into the image path. For
 * example, "FF0000FF" gives file_cabinet_blue.png. Any unmatched string keeps the "black" default.
 * A null value throws at ToLower.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace RalviVik.Printer.Configurator.Converters
{
	public class FileCabinetColorToImageConverter : IValueConverter
	{

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{

			string color = (string)value;
			string colorString = "black";
			switch (color.ToLower())
			{
				// 'ff000000' --> standard, Schwarz
				case "ff000000":
					colorString = "black";
					break;
				// 'ff0000ff' --> Blau
				case "ff0000ff":
					colorString = "blue";
					break;
				// 'ff008000' --> Grün
				case "ff008000":
					colorString = "green";
					break;
				// 'ffff0000' --> Rot
				case "ffff0000":
					colorString = "red";
					break;
				// 'ffffff00' --> Gelb
				case "ffffff00":
					colorString = "yellow";
					break;
			}

			BitmapImage bi = new BitmapImage();
			// Every result uses the same path pattern, so each suffix needs a matching image
			// resource.
			Uri uri = new Uri(string.Format("/RalviVik.Printer.Configurator;component/Images/file_cabinet_{0}.png", colorString), UriKind.Relative);
			bi.UriSource = uri;
			return bi;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

	}
}
