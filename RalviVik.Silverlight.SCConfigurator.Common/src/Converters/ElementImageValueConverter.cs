/*
 * Turns an element-kind or object-kind enum value into an icon for data binding by pointing a new
 * BitmapImage at a relative resource URI inside the configurator assembly. Convert first tests the
 * boxed value's runtime type, then switches on the enum member. Each call builds its own image, so
 * no state is shared between calls.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media.Imaging;

    using RalviVik.Silverlight.SCConfigurator.Common.Enums;
    using RalviVik.WAFServices.DataContracts.SmartConnect;

    /// <summary>
    /// Maps an ElementType or ObjectKind value to its icon; the same image path serves both enums
    /// for anchors and zones.
    /// </summary>
    public class ElementImageValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value outside these cases, including null, yields an empty BitmapImage so the
            // binding still gets an image.
            BitmapImage bitmap = new BitmapImage();

            // The type test matches only a boxed ElementType, so an ObjectKind value or a plain
            // integer falls through to the next check.
            if (value is ElementType)
            {
                ElementType elementType = (ElementType)value;

                switch (elementType)
                {
                    case ElementType.ItemZone:
                        bitmap.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/tp_Zone_16.png", UriKind.Relative);
                        break;
                    case ElementType.Anchor:
                        bitmap.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/tp_Anchor_16.png", UriKind.Relative);
                        break;
                    case ElementType.Button:
                        bitmap.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/tp_Button_16.png", UriKind.Relative);
                        break;
                    // ListZone uses the table icon, not a zone icon.
                    case ElementType.ListZone:
                        bitmap.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/tp_Table_16.png", UriKind.Relative);
                        break;
                }
            }
            else if (value is ObjectKind)
            {
                // ObjectKind reuses the anchor and zone files of ElementType but adds a connection
                // case that ElementType lacks.
                ObjectKind objectType = (ObjectKind)value;

                switch (objectType)
                {
                    case ObjectKind.Anchor:
                        bitmap.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/tp_Anchor_16.png", UriKind.Relative);
                        break;
                    case ObjectKind.Zone:
                        bitmap.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/tp_Zone_16.png", UriKind.Relative);
                        break;
                    case ObjectKind.Connection:
                        // A connection shows the connected icon.
                        bitmap.UriSource = new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/connected.png", UriKind.Relative);
                        break;
                }
            }

            // The same image comes back whether or not a case matched, so only a null UriSource
            // shows that no mapping applied.
            return bitmap;
        }

        /// <summary>
        /// Only one-way bindings can use this converter, because pushing a value back throws
        /// NotImplementedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
