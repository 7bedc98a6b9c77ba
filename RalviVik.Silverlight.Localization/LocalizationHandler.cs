using System;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace RalviVik.Silverlight.Localization
{
    /// <summary>
    /// The localized strings of one application: looks texts up by key in the application's resources
    /// for the current culture, and switches the culture of its generated resources class.
    /// </summary>
    public class LocalizationHandler
    {
        public delegate void LocalizedStringsChangedDelegate(object sender, LocalizedStringsChangedArgs args);

        private readonly object localizedStrings;
        private readonly ResourceManager resourceManager;

        public LocalizationHandler(object localizedStrings, ResourceManager resourceManager, string applicationName, string cultureName)
        {
            this.localizedStrings = localizedStrings;
            this.resourceManager = resourceManager;
            ApplicationName = applicationName;
            Culture = new CultureInfo(cultureName ?? string.Empty);
            Resources = new CustomResources(localizedStrings);
        }

        /// <summary>Raised when the strings of the current culture are loaded.</summary>
        public event LocalizedStringsChangedDelegate LocalizedStringsChanged;

        public string ApplicationName { get; private set; }

        public CultureInfo Culture { get; private set; }

        public CustomResources Resources { get; private set; }

        /// <summary>The text of the key in the current culture; the key itself when the resources lack it.</summary>
        public string GetLocalizedString(string key)
        {
            var text = resourceManager == null ? null : resourceManager.GetString(key, Culture);
            return text ?? key;
        }

        /// <summary>The text of the key with its placeholders filled from args.</summary>
        public string GetLocalizedString(string key, params object[] args)
        {
            var text = GetLocalizedString(key);
            return args == null || args.Length == 0 ? text : string.Format(Culture, text, args);
        }

        /// <summary>Selects the culture; LoadLocalizedStrings then applies it.</summary>
        public void ChangeCulture(string cultureName)
        {
            Culture = new CultureInfo(cultureName ?? string.Empty);
        }

        /// <summary>Applies the current culture to the resources class and tells the listeners.</summary>
        public void LoadLocalizedStrings()
        {
            if (localizedStrings != null)
            {
                var cultureProperty = localizedStrings.GetType().GetProperty("Culture", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
                if (cultureProperty != null && cultureProperty.CanWrite && cultureProperty.PropertyType == typeof(CultureInfo))
                {
                    cultureProperty.SetValue(null, Culture, null);
                }
            }
            Resources.LocalizedStrings = localizedStrings;
            var handler = LocalizedStringsChanged;
            if (handler != null)
            {
                handler(this, new LocalizedStringsChangedArgs(Resources));
            }
        }
    }
}
