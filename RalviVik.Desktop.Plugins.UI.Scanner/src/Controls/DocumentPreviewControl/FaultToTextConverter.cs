/*
 * One-way WPF binding converter that turns a page fault reason into a localized error message from
 * the resources, for display in the document preview. Each known reason maps to its own resource
 * string, and any other enum value yields an empty string, so no text shows.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl
{
    public class FaultToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This is an unboxing cast, so a null or non-PageFaultReason value throws here rather
            // than reaching the default branch.
            var fault = (PageFaultReason)value;
            switch (fault)
            {
                case PageFaultReason.SourceImageAccessFailed:
                    return Resources.Error_AccessOfSourceImage;
                case PageFaultReason.TargetImageCreationFailed:
                    return Resources.Error_ImageCreationFailed;
                case PageFaultReason.HashVerificationFailed:
                    return Resources.Error_HashVerificationFailed;
                case PageFaultReason.OcrFailed:
                    return Resources.Error_OcrCreationFailed;
                case PageFaultReason.UnkownFaultOccured:
                    return Resources.Error_UnknownPageError;
                case PageFaultReason.PreviewImageCreationFailed:
                    return Resources.Error_PreviewImageCreationFailed;
                default:
                    return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back is not supported, so bindings using this converter must be one-way.
            throw new NotImplementedException();
        }
    }
}
