/*
 * Maps between the OCR engine's language ids and culture names for the language picker. The
 * language list starts with an automatic entry built from the invariant culture, followed by one
 * entry per engine language. Lookups go through LanguageProvider in both directions, and Chinese
 * is resolved by its suffixed code. GetLanguageIdForCultureWithNonAutoFallback turns the automatic
 * id into English.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RalviVik.OCR.Providers;

namespace RalviVik.Recognition.Languages
{
    public interface IOcrLanguageProvider
    {
        IEnumerable<OcrLanguage> GetAvailableOcrLanguages();
        int GetLanguageIdForCulture(string culture, string variant = "");
        bool IsAuto(int languageId);
        int GetLanguageIdForCultureWithNonAutoFallback(CultureInfo culture);
        string GetCultureFromId(int languageId);
    }

    /// <summary>
    /// An OCR language as the user picks it: its culture code ("de", "zh-CHS", "iv" for automatic detection) and name.
    /// </summary>
    public class OcrLanguage
    {
        public OcrLanguage(string twoLetterISOLanguageName, string cultureCode, string displayName)
        {
            TwoLetterISOLanguageName = twoLetterISOLanguageName;
            CultureCode = cultureCode;
            DisplayName = displayName;
        }

        public string TwoLetterISOLanguageName { get; private set; }

        public string CultureCode { get; private set; }

        public string DisplayName { get; private set; }
    }

    /// <summary>
    /// The OCR engine's languages by culture, over 039's LanguageProvider. Chinese is told apart by its variant
    /// ("zh-CHS", "zh-CHT"); cultures the engine lacks fall back as LanguageProvider's culture lookup does (English).
    /// </summary>
    public class OcrLanguageProvider : IOcrLanguageProvider
    {
        /// <param name="culture">The caller's culture; the language names are the framework's, in its UI language.</param>
        public OcrLanguageProvider(CultureInfo culture)
        {
        }

        public IEnumerable<OcrLanguage> GetAvailableOcrLanguages()
        {
            var auto = CultureInfo.InvariantCulture;
            // The invariant culture's two-letter name serves as both name and code; its display
            // name comes from the framework.
            var languages = new List<OcrLanguage> { new OcrLanguage(auto.TwoLetterISOLanguageName, auto.TwoLetterISOLanguageName, auto.DisplayName) };
            foreach (var language in LanguageProvider.AvailableOcrLanguages)
            {
                // The comparison is ordinal: names "xx" and "xx" give code "xx", while "zh" and
                // "CHS" give "zh-CHS".
                var code = language.TwoLetterISOLanguageName == language.ThreeLetterWindowsLanguageName
                    ? language.TwoLetterISOLanguageName
                    : language.TwoLetterISOLanguageName + "-" + language.ThreeLetterWindowsLanguageName;
                languages.Add(new OcrLanguage(language.TwoLetterISOLanguageName, code, NameOf(code)));
            }

            return languages;
        }

        public int GetLanguageIdForCulture(string culture, string variant = "")
        {
            // A non-empty variant such as "zh-CHT" is looked up in place of the culture; if
            // LanguageProvider throws NotSupportedException, the plain culture is retried as a
            // CultureInfo.
            var key = string.IsNullOrEmpty(variant) ? culture : variant;
            try
            {
                return LanguageProvider.GetLanguageIdFromCulture(key);
            }
            catch (NotSupportedException)
            {
                return LanguageProvider.GetLanguageIdFromCulture(new CultureInfo(culture));
            }
        }

        public bool IsAuto(int languageId)
        {
            return languageId == (int)DWLANGUAGES.LANG_AUTO;
        }

        public int GetLanguageIdForCultureWithNonAutoFallback(CultureInfo culture)
        {
            var languageId = LanguageProvider.GetLanguageIdFromCulture(culture);
            // The automatic id never comes back from here; it is replaced by English.
            return IsAuto(languageId) ? (int)DWLANGUAGES.LANG_ENG : languageId;
        }

        public string GetCultureFromId(int languageId)
        {
            // Simplified and traditional Chinese get the "-CHS" and "-CHT" suffixes the language
            // list builds; every other id is resolved by LanguageProvider.
            switch ((DWLANGUAGES)languageId)
            {
                case DWLANGUAGES.LANG_CHS:
                    return LanguageProvider.cultureTwoLetterIsoNameChinese + "-CHS";
                case DWLANGUAGES.LANG_CHT:
                    return LanguageProvider.cultureTwoLetterIsoNameChinese + "-CHT";
                default:
                    return LanguageProvider.GetCultureFromId(languageId);
            }
        }

        private static string NameOf(string code)
        {
            try
            {
                // A name the framework lacks throws CultureNotFoundException, and the code itself
                // is then used as the display name.
                return CultureInfo.GetCultureInfo(code).DisplayName;
            }
            catch (CultureNotFoundException)
            {
                return code;
            }
        }
    }
}
