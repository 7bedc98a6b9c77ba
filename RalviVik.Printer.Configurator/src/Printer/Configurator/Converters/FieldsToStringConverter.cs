/*
 * Joins the display names of the visible DialogFields into one comma-separated string. For
 * example, visible A, hidden B and visible C give "A, C". An empty list gives "-". A list whose
 * fields are all hidden, a null value or a non-enumerable value gives an empty string.
 */
using RalviVik.WAFServices.DataContracts.FileCabinet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Data;

namespace RalviVik.Printer.Configurator.Converters
{
	public class FieldsToStringConverter : IValueConverter
	{

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			IEnumerable<DialogField> dialogFieldList = value as IEnumerable<DialogField>;
			StringBuilder resultVal = new StringBuilder();

			if (dialogFieldList != null)
			{
				//if there isn't a dialog field, display a dash
				if (dialogFieldList.Count() == 0)
					return "-";

				foreach (DialogField actField in dialogFieldList)
				{
					if (actField.Visible)
					{
						resultVal.Append(actField.DisplayName);
						// Each name is followed by ", ", and the separator left after the last one
						// is trimmed below.
						resultVal.Append(", ");
					}
				}

            // Remove the last comma

            if (resultVal.Length > 2)
            {
                // Cuts the two-character ", " left after the final name.
                resultVal.Remove(resultVal.Length - 2, 2);
            }
				
			}

      return resultVal.ToString();
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

	}
}
