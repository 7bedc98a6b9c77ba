/*
 * Builds image URLs for data binding. The provider joins a base path, chosen by ResourceLocation,
 * with a file name, and publishes its GetUrl as a delegate so that a view can bind to it. Each
 * converter takes that delegate as the bound value and the file name as ConverterParameter, then
 * calls it with its own fixed location, Common or Custom. Conversion runs one way only.
 */
using System;
using System.Windows;
using System.Windows.Resources;
using System.Windows.Data;
using System.Globalization;

namespace RalviVik.Silverlight.WAFClient
{
    public class PluginResourceUrlProvider
    {
        public PluginResourceUrlProvider (string baseLocation)
        {
            BaseLocation = baseLocation;

            // The delegate is bound to this instance, so later changes to BaseLocation show up in
            // every URL built through it.
            GetUrlCommand = GetUrl;
        }

        public Func<ResourceLocation, string, string> GetUrlCommand { get; private set; }

        public string BaseLocation { get; set; }

        public string GetUrl (ResourceLocation location, string file)
        {
            string url = "";

            switch (location)
            {
                case ResourceLocation.Custom:
                    // The file name is appended with no separator, so BaseLocation needs its
                    // trailing slash: "/plugins/a/" plus "x.png" gives "/plugins/a/x.png", while
                    // "/plugins/a" gives "/plugins/ax.png".
                    url = BaseLocation;
                    break;
                case ResourceLocation.Common:
                    // A pack-style path into the shared controls assembly; "x.png" becomes
                    // "/RalviVik.Silverlight.Controls4;component/Resources/x.png".
                    url = "/RalviVik.Silverlight.Controls4;component/Resources/";
                    break;
            }

            // Any other location leaves url empty, so only the file name comes back.
            return url + file;
        }
    }

    /// <summary>
    /// URLs should be cached at startup and bound to various images with the converter
    /// </summary>
    public abstract class BaseResourceUrlConverter : IValueConverter
    {
        public abstract ResourceLocation Location
        {
            get;
        }

        public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
        {
            var file = parameter as string;

            if (file == null)
                throw new ArgumentNullException ("missing image path");

            // A bound value that isn't this delegate type leaves urlProvider null, and the call
            // below then throws.
            var urlProvider = value as Func<ResourceLocation, string, string>;

            return urlProvider (Location, file);
        }

        public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException ();
        }
    }

    public class CommonResourceUrlConverter : BaseResourceUrlConverter
    {
        public override ResourceLocation Location
        {
            get
            {
                return ResourceLocation.Common;
            }
        }
    }

    public class CustomResourceUrlConverter : BaseResourceUrlConverter
    {
        public override ResourceLocation Location
        {
            get
            {
                return ResourceLocation.Custom;
            }
        }
    }
}
