// Stand-in for Silverlight's System.Windows.Browser: HtmlPage (the hosting web page), HttpUtility and the
// Scriptable attributes. There is no browser here: the page's address is set by the host program, popups
// and evaluated scripts are recorded, attached DOM events are kept but never fire.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace System.Windows.Browser
{
    /// <summary>The web page that hosts the plug-in.</summary>
    public static class HtmlPage
    {
        private static readonly List<Uri> popups = new List<Uri>();

        static HtmlPage()
        {
            Document = new HtmlDocument();
            Window = new HtmlWindow();
            Plugin = new HtmlElement();
        }

        public static HtmlDocument Document { get; private set; }

        public static HtmlWindow Window { get; private set; }

        public static HtmlElement Plugin { get; private set; }

        /// <summary>The addresses opened by PopupWindow, oldest first (the stand-in's record of its popups).</summary>
        public static IList<Uri> Popups { get { lock (popups) return popups.ToArray(); } }

        /// <summary>Opens a page in a new browser window: here the address is recorded.</summary>
        public static HtmlWindow PopupWindow(Uri navigateToUri, string target, HtmlPopupWindowOptions options)
        {
            if (navigateToUri == null) throw new ArgumentNullException("navigateToUri");
            lock (popups) popups.Add(navigateToUri);
            return new HtmlWindow();
        }
    }

    /// <summary>Options of a popup window.</summary>
    public class HtmlPopupWindowOptions
    {
    }

    /// <summary>Arguments of a DOM event.</summary>
    public class HtmlEventArgs : EventArgs
    {
    }

    /// <summary>Base of the DOM objects: keeps the handlers attached to DOM events.</summary>
    public class HtmlObject
    {
        private readonly Dictionary<string, EventHandler<HtmlEventArgs>> handlers = new Dictionary<string, EventHandler<HtmlEventArgs>>();

        public bool AttachEvent(string eventName, EventHandler<HtmlEventArgs> handler)
        {
            EventHandler<HtmlEventArgs> existing;
            handlers.TryGetValue(eventName, out existing);
            handlers[eventName] = existing + handler;
            return true;
        }

        public void DetachEvent(string eventName, EventHandler<HtmlEventArgs> handler)
        {
            EventHandler<HtmlEventArgs> existing;
            if (handlers.TryGetValue(eventName, out existing)) handlers[eventName] = existing - handler;
        }
    }

    /// <summary>The page's document: its address, query string and cookies.</summary>
    public class HtmlDocument : HtmlObject
    {
        private Uri documentUri = new Uri("http://localhost/");
        private readonly Dictionary<string, KeyValuePair<string, DateTime?>> cookies = new Dictionary<string, KeyValuePair<string, DateTime?>>();

        /// <summary>The page's unexpired cookies as "name=value; name=value".</summary>
        public string Cookies
        {
            get
            {
                lock (cookies)
                {
                    var now = DateTime.UtcNow;
                    var parts = new List<string>();
                    foreach (var cookie in cookies)
                    {
                        if (cookie.Value.Value == null || cookie.Value.Value > now) parts.Add(cookie.Key + "=" + cookie.Value.Key);
                    }
                    return string.Join("; ", parts.ToArray());
                }
            }
        }

        /// <summary>Sets a DOM property; "cookie" takes "name=value[;expires=date]" as a browser does.</summary>
        public void SetProperty(string name, object value)
        {
            if (!string.Equals(name, "cookie", StringComparison.OrdinalIgnoreCase) || value == null) return;
            var attributes = value.ToString().Split(';');
            var pair = attributes[0].Split(new[] { '=' }, 2);
            DateTime? expires = null;
            foreach (var attribute in attributes)
            {
                var attributePair = attribute.Split(new[] { '=' }, 2);
                DateTime date;
                if (attributePair.Length == 2 && attributePair[0].Trim().Equals("expires", StringComparison.OrdinalIgnoreCase)
                    && DateTime.TryParse(attributePair[1].Trim(), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out date))
                {
                    expires = date;
                }
            }
            lock (cookies) cookies[pair[0].Trim()] = new KeyValuePair<string, DateTime?>(pair.Length > 1 ? pair[1].Trim() : string.Empty, expires);
        }

        /// <summary>The page's address; the host program sets it (the browser would).</summary>
        public Uri DocumentUri
        {
            get { return documentUri; }
            set { documentUri = value; }
        }

        /// <summary>The decoded name/value pairs of the address's query.</summary>
        public IDictionary<string, string> QueryString
        {
            get
            {
                var result = new Dictionary<string, string>();
                var query = documentUri.Query.TrimStart('?');
                foreach (var pair in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var index = pair.IndexOf('=');
                    var name = HttpUtility.UrlDecode(index < 0 ? pair : pair.Substring(0, index));
                    var value = index < 0 ? string.Empty : HttpUtility.UrlDecode(pair.Substring(index + 1));
                    result[name] = value;
                }
                return result;
            }
        }
    }

    /// <summary>The browser window: scripts passed to Eval are recorded, there is no script engine.</summary>
    public class HtmlWindow : HtmlObject
    {
        private static readonly List<string> scripts = new List<string>();

        /// <summary>The scripts passed to Eval, oldest first.</summary>
        public static IList<string> EvaluatedScripts { get { lock (scripts) return scripts.ToArray(); } }

        public object Eval(string code)
        {
            lock (scripts) scripts.Add(code);
            return null;
        }
    }

    /// <summary>A DOM element (the plug-in's object tag).</summary>
    public class HtmlElement : HtmlObject
    {
        public void Focus()
        {
        }
    }

    /// <summary>URL encoding as the browser host offers it.</summary>
    public static class HttpUtility
    {
        public static string UrlDecode(string s)
        {
            return s == null ? null : Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        public static string UrlEncode(string s)
        {
            return s == null ? null : Uri.EscapeDataString(s);
        }
    }

    /// <summary>Marks a type whose members page scripts may use.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false)]
    public sealed class ScriptableTypeAttribute : Attribute
    {
    }

    /// <summary>Marks a member that page scripts may use.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event, AllowMultiple = false)]
    public sealed class ScriptableMemberAttribute : Attribute
    {
    }
}
