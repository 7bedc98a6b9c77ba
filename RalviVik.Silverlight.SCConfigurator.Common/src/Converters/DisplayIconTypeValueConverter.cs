namespace RalviVik.Silverlight.SCConfigurator.Common.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media.Imaging;

    using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;

    /// <summary>
    /// Chooses a 16-pixel status icon for a FieldWrapper. Incoming connections take priority and
    /// give the green flag. Otherwise only smart-index fields get an icon, chosen by writability
    /// and by whether the entry is defined by a dialog or a file cabinet. Every path that sets no
    /// UriSource, including a null or non-FieldWrapper value, returns an empty BitmapImage rather
    /// than null.
    /// </summary>
    public class DisplayIconTypeValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            FieldWrapper wrapper = value as FieldWrapper;
            BitmapImage result = new BitmapImage();

            if (wrapper != null)
            {
                // A null InConnections list is treated like an empty one, so evaluation falls
                // through to the smart-index checks.
                if (wrapper.InConnections != null && wrapper.InConnections.Count > 0)
                {
                    result.UriSource = 
                        new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/flag_green_16.png", UriKind.Relative);
                }               
                else if (wrapper.IsSmartIndexField)
                {
                    if (wrapper.IsFieldWritable) 
                    {
                        if (wrapper.IsEntryDefinedByDialog || wrapper.IsEntryDefinedByFileCabinet)
                        {
                            result.UriSource =
                            new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/flag_gray_16.png", UriKind.Relative);
                        }
                        else if (wrapper.FieldMayBeEmpty == false)
                        {
                            // The warning appears only for a writable field whose entry is not
                            // defined by a dialog or file cabinet and which may not be empty. A
                            // writable field that may be empty gets no icon.
                            result.UriSource = 
                            new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/warning_16.png", UriKind.Relative);
                        }
                    }
                    else
                    {
                        // Read-only smart-index fields always get a lock. It is the plain lock
                        // when the entry comes from a dialog or file cabinet, and the white lock
                        // otherwise.
                        if (wrapper.IsEntryDefinedByDialog || wrapper.IsEntryDefinedByFileCabinet)
                        {
                            result.UriSource =
                                new Uri(
                                    "/RalviVik.Silverlight.SCConfigurator;component/Icons/locked_16.png",
                                    UriKind.Relative);
                        }
                        else
                        {
                            result.UriSource =
                                new Uri("/RalviVik.Silverlight.SCConfigurator;component/Icons/locked_white_16.png", UriKind.Relative);
                        }
                    }
                }
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
