using System;
using System.Globalization;
using System.Linq;
using System.Windows.Browser;

namespace RalviVik.Silverlight.Common
{
    /// <summary>Reads and writes cookies of the hosting page.</summary>
    public static class DWCookie
    {
        /// <summary>The value of the named cookie, or null.</summary>
        public static string Read(string name)
        {
            var cookies = HtmlPage.Document.Cookies ?? string.Empty;
            foreach (var cookie in cookies.Split(';'))
            {
                var parts = cookie.Split(new[] { '=' }, 2);
                if (parts[0].Trim() == name)
                {
                    return parts.Length > 1 ? HttpUtility.UrlDecode(parts[1].Trim()) : string.Empty;
                }
            }
            return null;
        }

        /// <summary>Writes the named cookie; it expires after the given days, or with the session when days is not positive.</summary>
        public static void Write(string name, string value, int expireDays)
        {
            var cookie = name + "=" + HttpUtility.UrlEncode(value);
            if (expireDays > 0)
            {
                cookie += ";expires=" + DateTime.UtcNow.AddDays(expireDays).ToString("R", CultureInfo.InvariantCulture);
            }
            HtmlPage.Document.SetProperty("cookie", cookie);
        }
    }
}
