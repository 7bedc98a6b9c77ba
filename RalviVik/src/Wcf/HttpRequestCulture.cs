/*
 * Keeps a shared static default culture; until one is set, or after it is set to null, the getter
 * returns the calling thread's CurrentUICulture.
 */
using System.ServiceModel;
using System.Globalization;

namespace RalviVik.Wcf
{
    public static class HttpRequestCulture
    {
        static CultureInfo defaultCulture;

        public static CultureInfo DefaultCulture
        {
            get
            {
                if(defaultCulture != null)
                    return defaultCulture;
               return CultureInfo.CurrentUICulture;
            }
            set { defaultCulture = value; }
        }
    }
}
