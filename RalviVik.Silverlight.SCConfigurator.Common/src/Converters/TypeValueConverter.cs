/*
 * Selects a SmartConnect type icon for a header object in data binding, with separate files for
 * invalid configurations. Convert tries both header casts, then reads the connect type and
 * validity from whichever cast succeeded. The header kind also picks a file-name size suffix.
 * Type, validity and suffix together give one relative resource URI inside the configurator
 * assembly, built by formatting a shared path pattern.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media.Imaging;

    using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
    using RalviVik.WAFServices.DataContracts.SmartConnect;

    /// <summary>
    /// Picks the type icon for a SmartConnectHeader or PrivateHeader, with error variants for
    /// invalid configurations.
    /// </summary>
    public class TypeValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both as-casts return null rather than throwing on other types, so the pair of
            // results shows which header kind arrived.
            SmartConnectHeader header = value as SmartConnectHeader;
            PrivateHeader privateHeader = value as PrivateHeader;
            BitmapImage result = new BitmapImage();

            // Anything else yields an empty image rather than null.
            if (header == null && privateHeader == null)
            {
                return result;
            }

            // Past the early return, at least one header is non-null, so this conditional and the
            // next never dereference null.
            SmartConnectType smartConnectType = header != null
                                                    ? header.SmartConnectType
                                                    : privateHeader.SCType;

            bool validation = header != null ? header.IsValid : privateHeader.IsValid;

            // Only SmartConnectHeader gets the "_16" suffix; e.g. a valid index header gives
            // smart_index_16.png, a private one smart_index.png.
            string imageFormat = header != null ? "_16" : string.Empty;

            // A type with no case below leaves UriSource unset, and the caller gets an empty
            // image.
            switch (smartConnectType)
            {
                case SmartConnectType.SmartIndexEnhancement:
                    if (validation)
                    {
                        result.UriSource = new Uri(
                            string.Format(
                                "/RalviVik.Silverlight.SCConfigurator;component/Icons/smart_index{0}.png", imageFormat),
                            UriKind.Relative);
                    }
                    else
                    {
                        // The size suffix comes before "_error": an invalid SmartConnectHeader
                        // gives smart_index_16_error.png, while an invalid PrivateHeader gives
                        // smart_index_error.png.
                        result.UriSource = new Uri(
                            string.Format(
                                "/RalviVik.Silverlight.SCConfigurator;component/Icons/smart_index{0}_error.png",
                                imageFormat),
                            UriKind.Relative);
                    }

                    break;
                case SmartConnectType.SmartSearch:
                    if (validation)
                    {
                        result.UriSource = new Uri(
                            string.Format(
                                "/RalviVik.Silverlight.SCConfigurator;component/Icons/smart_search{0}.png", imageFormat),
                            UriKind.Relative);
                    }
                    else
                    {
                        // The search icons follow the same pattern, so an invalid private search
                        // header resolves to smart_search_error.png.
                        result.UriSource = new Uri(
                            string.Format(
                                "/RalviVik.Silverlight.SCConfigurator;component/Icons/smart_search{0}_error.png",
                                imageFormat),
                            UriKind.Relative);
                    }

                    break;
                // The SmartStore icon ignores validity and header kind, always using the 16 pixel
                // file.
                case SmartConnectType.SmartStore:
                    result.UriSource = new Uri(
                        "/RalviVik.Silverlight.SCConfigurator;component/Icons/smart_file_storage_16.png",
                        UriKind.Relative);
                    break;
            }

            // The result is never null, even for a type that matched no case.
            return result;
        }

        /// <summary>
        /// Only one-way bindings can use this converter, because converting back throws
        /// NotImplementedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
