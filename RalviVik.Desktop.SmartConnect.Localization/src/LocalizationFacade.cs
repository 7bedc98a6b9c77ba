/*
 * Looks up localized strings in the ResourceManager passed to the constructor, and every lookup
 * ends in its GetString. Overloads without a culture use CurrentCulture, the logger overloads use
 * a fixed en-us culture, and the formatted overloads pass the found text to String.Format. The
 * collection overloads wrap one result in a new one-item ObservableCollection.
 */
namespace RalviVik.Desktop.SmartConnect.Localization
{
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Text;

    public class LocalizationFacade : ILocalizationFacade
    {
        private readonly ResourceManager resourceManager;
        public CultureInfo CurrentCulture { get; set; }
        /// <summary>
        /// Fixed, so log text stays in one language whatever CurrentCulture is set to.
        /// </summary>
        private readonly CultureInfo cultureForLogger = new CultureInfo("en-us");

        public LocalizationFacade(ResourceManager resourceManager)
        {
            this.resourceManager = resourceManager;
            // Takes the constructing thread's culture once; later changes to that thread's culture
            // are not followed, but the property can be reassigned.
            this.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
        }

        public string GetTranslation(string id)
        {
            // CurrentCulture is read on each call, so assigning it changes the result of later
            // lookups.
            return this.resourceManager.GetString(id, this.CurrentCulture);
        }

        public string GetFormattedTranslation(string id, params object[] args)
        {
            return this.GetFormattedTranslation(id, this.CurrentCulture, args);
        }

        public ObservableCollection<string> GetTranslationCollection(string id)
        {
            // A new collection is built on each call, so callers never share one instance.
            ObservableCollection<string> collection = new ObservableCollection<string>();
            collection.Add(this.GetTranslation(id));
            return collection;
        }

        public ObservableCollection<string> GetFormattedTranslationCollection(string id, params object[] args)
        {
            ObservableCollection<string> collection = new ObservableCollection<string>();
            collection.Add(this.GetFormattedTranslation(id, args));
            return collection;
        }

        public string GetTranslation(string id, CultureInfo culture)
        {
            return resourceManager.GetString(id, culture);
        }

        public string GetFormattedTranslation(string id, CultureInfo culture, params object[] args)
        {
            string translation = this.GetTranslation(id, culture);
            // Placeholders are filled by position, for example "{0} of {1}" with 3 and 5 gives "3
            // of 5". If GetString returns null for an unknown id, String.Format throws
            // ArgumentNullException.
            return String.Format(translation, args);
        }

        public ObservableCollection<string> GetTranslationCollection(string id, CultureInfo culture)
        {
            ObservableCollection<string> collection = new ObservableCollection<string>();
            collection.Add(this.GetTranslation(id, culture));
            return collection;
        }

        public ObservableCollection<string> GetFormattedTranslationCollection(string id, CultureInfo culture, params object[] args)
        {
            ObservableCollection<string> collection = new ObservableCollection<string>();
            collection.Add(this.GetFormattedTranslation(id, culture, args));
            return collection;
        }

        public string GetTranslationForLogger(string id)
        {
            return this.GetTranslation(id, this.cultureForLogger);
        }

        public string GetFormattedTranslationForLogger(string id, params object[] args)
        {
            return this.GetFormattedTranslation(id, this.cultureForLogger, args);
        }
    }
}
