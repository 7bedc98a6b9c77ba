namespace RalviVik.Silverlight.SCConfigurator.Common.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media.Imaging;

    using RalviVik.WAFServices.DataContracts.Common;

    /// <summary>
    /// Maps a DWFieldType to its icon. The binding's ConverterParameter selects between an active
    /// and an inactive variant of each icon. Date, FreeMemo, FreeText, Keyword and Numeric have
    /// icons. Any other field type returns an empty BitmapImage with no source. ConvertBack is not
    /// supported and throws.
    /// </summary>
    public class FieldTypeToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This is an unboxing cast. A null value or a value of any other type throws here
            // instead of producing a default image.
            DWFieldType type = (DWFieldType)value;

            BitmapImage image = new BitmapImage();
            // The parameter must be present and its text must parse as a boolean, such as "True"
            // or "false", ignoring case. Null throws NullReferenceException, and other text throws
            // FormatException.
            bool isActive = bool.Parse(parameter.ToString());

            switch (type)
            {
                // Each case follows the same pattern: the active flag picks the highlighted icon,
                // and otherwise the plain one. For example, Date with "True" yields
                // define_date_field_active.png.
                case DWFieldType.Date:
                    if (isActive)
                    {
                        image.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/define_date_field_active.png", UriKind.Relative);
                    }
                    else
                    {
                        image.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/date_field.png", UriKind.Relative);
                    }

                    break;
                case DWFieldType.FreeMemo:
                    if (isActive)
                    {
                        image.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/memo_field_active.png", UriKind.Relative);
                    }
                    else
                    {
                        image.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/memo_field.png", UriKind.Relative);
                    }

                    break;
                case DWFieldType.FreeText:
                    if (isActive)
                    {
                        // Unlike most cases, FreeText icons carry an "_indicator" suffix in both
                        // variants.
                        image.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/text_field_indicator_active.png", UriKind.Relative);
                    }
                    else
                    {
                        image.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/text_field_indicator.png", UriKind.Relative);
                    }

                    break;
                case DWFieldType.Keyword:
                    if (isActive)
                    {
                        image.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/keyword_field_active.png", UriKind.Relative);
                    }
                    else
                    {
                        image.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/keyword_field.png", UriKind.Relative);
                    }

                    break;
                case DWFieldType.Numeric:
                    if (isActive)
                    {
                        image.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/numeric_field_active.png", UriKind.Relative);
                    }
                    else
                    {
                        image.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/numeric_field.png", UriKind.Relative);
                    }

                    break;
            }

            // Types not listed in the switch fall through with UriSource unset, so the image shows
            // nothing.
            return image;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
