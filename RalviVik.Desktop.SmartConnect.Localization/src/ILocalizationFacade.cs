/*
 * Declares how callers get localized text by resource id. They can use the settable current
 * culture or pass a culture, add format arguments, get the text inside a one-item observable
 * collection, or use the separate logger variants.
 */
namespace RalviVik.Desktop.SmartConnect.Localization
{
    using System.Collections.ObjectModel;
    using System.Globalization;

    public interface ILocalizationFacade
    {
        /// <summary>
        /// Setting this changes the culture used by every overload that takes no culture argument.
        /// </summary>
        CultureInfo CurrentCulture { get; set; }
        string GetTranslation(string id);
        string GetTranslation(string id, CultureInfo culture);
        string GetFormattedTranslation(string id, params object[] args);
        string GetFormattedTranslation(string id, CultureInfo culture, params object[] args);
        ObservableCollection<string> GetTranslationCollection(string id);
        ObservableCollection<string> GetTranslationCollection(string id, CultureInfo culture);
        ObservableCollection<string> GetFormattedTranslationCollection(string id, params object[] args);
        ObservableCollection<string> GetFormattedTranslationCollection(string id, CultureInfo culture, params object[] args);
        /// <summary>
        /// The logger variants take no culture, so the implementation chooses the culture used for
        /// log text.
        /// </summary>
        string GetTranslationForLogger(string id);
        string GetFormattedTranslationForLogger(string id, params object[] args);
    }
}
