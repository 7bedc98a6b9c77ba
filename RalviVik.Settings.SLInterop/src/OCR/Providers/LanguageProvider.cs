#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

#endregion

namespace RalviVik.OCR.Providers
{
    /// <summary>
    /// Maps culture identifiers to engine language IDs and to resource keys for language names. A
    /// duplicate key in the table would make ToDictionary throw when the type is first used.
    /// </summary>
    public class LanguageProvider
    {
        #region Language identifiers constants

        /// <summary>
        /// Chinese
        /// </summary>
        public const string cultureTwoLetterIsoNameChinese = "zh";
        
        /// <summary>
        /// English
        /// </summary>
        public const string cultureTwoLetterIsoNameEnglish = "en";

        /// <summary>
        /// Key of the automatic-detection entry. It equals the two-letter name of the invariant
        /// culture, so CultureInfo.InvariantCulture resolves to AUTO.
        /// </summary>
        public const string cultureTwoLetterIsoNameAUTO = "iv";

        #endregion

        #region Static Members

        /// <summary>
        ///     Dictionary with supported language.<br />
        ///     Key is culture identifier and value is combination of Nuance language ID and resource key.
        /// </summary>
        private static Dictionary<string, Tuple<DWLANGUAGES, string>> supportedLanguages = new List<Tuple<string, DWLANGUAGES, string>>() {
            Tuple.Create(cultureTwoLetterIsoNameAUTO, DWLANGUAGES.LANG_AUTO, "RalviVik_Silverlight_OCR_LanguageNames_AUTO"),
            Tuple.Create(cultureTwoLetterIsoNameEnglish, DWLANGUAGES.LANG_ENG, "RalviVik_Silverlight_OCR_LanguageNames_English"),
            Tuple.Create("de", DWLANGUAGES.LANG_GER, "RalviVik_Silverlight_OCR_LanguageNames_German"),
            Tuple.Create("fr", DWLANGUAGES.LANG_FRE, "RalviVik_Silverlight_OCR_LanguageNames_French"),
            Tuple.Create("es", DWLANGUAGES.LANG_SPA, "RalviVik_Silverlight_OCR_LanguageNames_Spanish"),
            Tuple.Create("it", DWLANGUAGES.LANG_ITA, "RalviVik_Silverlight_OCR_LanguageNames_Italian"),
            Tuple.Create("sv", DWLANGUAGES.LANG_SWE, "RalviVik_Silverlight_OCR_LanguageNames_Swedish"),
            Tuple.Create("nl", DWLANGUAGES.LANG_DUT, "RalviVik_Silverlight_OCR_LanguageNames_Dutch"),
            Tuple.Create("fi", DWLANGUAGES.LANG_FIN, "RalviVik_Silverlight_OCR_LanguageNames_Finnish"),
            Tuple.Create("da", DWLANGUAGES.LANG_DAN, "RalviVik_Silverlight_OCR_LanguageNames_Danish"),
            Tuple.Create("pt", DWLANGUAGES.LANG_POR, "RalviVik_Silverlight_OCR_LanguageNames_Portuguese"),
            Tuple.Create("is", DWLANGUAGES.LANG_ICE, "RalviVik_Silverlight_OCR_LanguageNames_Icelandic"),
            Tuple.Create("ca", DWLANGUAGES.LANG_CAT, "RalviVik_Silverlight_OCR_LanguageNames_Catalan"),
            Tuple.Create("mt", DWLANGUAGES.LANG_MAL, "RalviVik_Silverlight_OCR_LanguageNames_Maltese"),
            Tuple.Create("el", DWLANGUAGES.LANG_GRE, "RalviVik_Silverlight_OCR_LanguageNames_Greek"),
            Tuple.Create("pl", DWLANGUAGES.LANG_POL, "RalviVik_Silverlight_OCR_LanguageNames_Polish"),
            Tuple.Create("cs", DWLANGUAGES.LANG_CZH, "RalviVik_Silverlight_OCR_LanguageNames_Czech"),
            Tuple.Create("sk", DWLANGUAGES.LANG_SLK, "RalviVik_Silverlight_OCR_LanguageNames_Slovak"),
            Tuple.Create("hu", DWLANGUAGES.LANG_HUN, "RalviVik_Silverlight_OCR_LanguageNames_Hungarian"),
            Tuple.Create("sl", DWLANGUAGES.LANG_SLN, "RalviVik_Silverlight_OCR_LanguageNames_Slovenian"),
            Tuple.Create("hr", DWLANGUAGES.LANG_CRO, "RalviVik_Silverlight_OCR_LanguageNames_Croatian"),
            Tuple.Create("ro", DWLANGUAGES.LANG_ROM, "RalviVik_Silverlight_OCR_LanguageNames_Romanian"),
            Tuple.Create("sq", DWLANGUAGES.LANG_ALB, "RalviVik_Silverlight_OCR_LanguageNames_Albanian"),
            Tuple.Create("tr", DWLANGUAGES.LANG_TUR, "RalviVik_Silverlight_OCR_LanguageNames_Turkish"),
            Tuple.Create("et", DWLANGUAGES.LANG_EST, "RalviVik_Silverlight_OCR_LanguageNames_Estonian"),
            Tuple.Create("lv", DWLANGUAGES.LANG_LAT, "RalviVik_Silverlight_OCR_LanguageNames_Latvian"),
            Tuple.Create("lt", DWLANGUAGES.LANG_LIT, "RalviVik_Silverlight_OCR_LanguageNames_Lithuanian"),
            Tuple.Create("sr", DWLANGUAGES.LANG_SRB, "RalviVik_Silverlight_OCR_LanguageNames_Serbian"),
            Tuple.Create("mk", DWLANGUAGES.LANG_MAC, "RalviVik_Silverlight_OCR_LanguageNames_Macedonian"),
            Tuple.Create("mo", DWLANGUAGES.LANG_MOL, "RalviVik_Silverlight_OCR_LanguageNames_Moldavian"),
            Tuple.Create("bg", DWLANGUAGES.LANG_BUL, "RalviVik_Silverlight_OCR_LanguageNames_Bulgarian"),
            Tuple.Create("be", DWLANGUAGES.LANG_BEL, "RalviVik_Silverlight_OCR_LanguageNames_Belarusian"),
            Tuple.Create("ru", DWLANGUAGES.LANG_RUS, "RalviVik_Silverlight_OCR_LanguageNames_Russian"),
            Tuple.Create("ja", DWLANGUAGES.LANG_JPN, "RalviVik_Silverlight_OCR_LanguageNames_Japanese"),
            Tuple.Create("ko", DWLANGUAGES.LANG_KRN, "RalviVik_Silverlight_OCR_LanguageNames_Korean"),
            Tuple.Create("nb", DWLANGUAGES.LANG_NOR, "RalviVik_Silverlight_OCR_LanguageNames_Norwegian"),
            Tuple.Create("CHT", DWLANGUAGES.LANG_CHT, "RalviVik_Silverlight_OCR_LanguageNames_ChineseTraditional"),
            Tuple.Create("CHS", DWLANGUAGES.LANG_CHS, "RalviVik_Silverlight_OCR_LanguageNames_ChineseSimplified")
        }.ToDictionary(tuple => tuple.Item1, tuple => Tuple.Create(tuple.Item2, tuple.Item3));

        /// <summary>
        ///     List with languages supported by used OCR engine
        /// </summary>
        public static List<SupportedLanguage> AvailableOcrLanguages = GetAvailableOcrLanguages();

        #endregion

        #region Static Methods

        /// <summary>
        /// Returns list with languages supported by OCR engine.
        /// </summary>
        /// <returns>List of supported languages</returns>
        private static List<SupportedLanguage> GetAvailableOcrLanguages()
        {
            var langs = new List<SupportedLanguage>();
            // Static initializers run in textual order, so supportedLanguages must stay declared
            // above AvailableOcrLanguages. If it were moved below, this loop would see null and
            // the type initializer would fail.
            foreach (var pair in LanguageProvider.supportedLanguages)
            {
                // AUTO is left out here. OCRConfig adds it ahead of the culture's language only
                // when IsAutomaticDetectionAllowed returns true.
                if (pair.Value.Item1 == DWLANGUAGES.LANG_AUTO)
                {
                    // System will add automatic detection of languages later and is language is 
                    // allowed by OCR engine
                    // Do not add AUTO language to ocr langauges list
                    continue;
                }

                switch (pair.Key)
                {
                    // Both Chinese entries are listed under "zh", with the table key as the second
                    // argument. The list therefore holds two items for one ISO code.
                    case "CHT":
                    case "CHS":
                        langs.Add(new SupportedLanguage(cultureTwoLetterIsoNameChinese, pair.Key));
                        break;
                    default:
                        langs.Add(new SupportedLanguage(pair.Key));
                        break;
                }
            }

            return langs;
        }

        /// <summary>
        /// Returns 2 letter language code from culture info
        /// </summary>
        /// <param name="cultureInfo">Culture definition</param>
        /// <returns>2-letter Language code</returns>
        internal static string GetCultureIdentifier(CultureInfo cultureInfo)
        {
            if (LanguageProvider.supportedLanguages.ContainsKey(cultureInfo.TwoLetterISOLanguageName))
                return cultureInfo.TwoLetterISOLanguageName;
            else
            {
                // Plain "zh" is not a key; only CHT and CHS are, so Simplified Chinese cultures
                // resolve to CHS here and other Chinese cultures to CHT. Any other unlisted language falls back to "en", so the CultureInfo
                // overloads below always find a key and never throw.
                if ((cultureInfo.TwoLetterISOLanguageName == LanguageProvider.cultureTwoLetterIsoNameChinese)) {
                    var name = cultureInfo.Name;
                    if (name.StartsWith("zh-Hans", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(name, "zh-CHS", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(name, "zh-CN", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(name, "zh-SG", StringComparison.OrdinalIgnoreCase)) {
                        return "CHS";
                    }
                    return "CHT";
                } else {
                    return LanguageProvider.cultureTwoLetterIsoNameEnglish;
                }
            }
        }

        /// <summary>
        /// Returns Nuance language ID of current culture
        /// </summary>
        /// <returns>Language code or if not supported then English</returns>
        public static int GetLanguageIdOfCurrentCulture()
        {
            // An unsupported current culture resolves to English rather than throwing.
            return LanguageProvider.GetLanguageIdFromCulture(System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns Nuance language ID of given culture
        /// </summary>
        /// <param name="cultureInfo">Culture definition</param>
        /// <returns>Value represent Nuance language code</returns>
        public static int GetLanguageIdFromCulture(CultureInfo cultureInfo)
        {
            return LanguageProvider.GetLanguageIdFromCulture(LanguageProvider.GetCultureIdentifier(cultureInfo));
        }

        /// <summary>
        /// Returns Nuance language ID of given culture
        /// </summary>
        /// <param name="cultureIdentifier">Two lettered culture definition</param>
        /// <returns>Value represent Nuance language code</returns>
        public static int GetLanguageIdFromCulture(string cultureIdentifier)
        {
            // The string overloads accept only exact, case-sensitive keys, so "zh" or "cht" throws
            // NotSupportedException. OCRConfig catches that exception and falls back to English.
            if (LanguageProvider.supportedLanguages.ContainsKey(cultureIdentifier))
                return (int)LanguageProvider.supportedLanguages[cultureIdentifier].Item1;
            else
                throw new NotSupportedException(string.Format("Not supported culture identifier: {0}!", cultureIdentifier));
        }

        /// <summary>
        /// Return localization key of language name from culture info.<br />
        /// You can name of the language by this key from resource file.
        /// </summary>
        /// <param name="cultureInfo">Culture definition</param>
        /// <returns>Resource key to name of the language</returns>
        public static string GetResourceKeyFromCulture(CultureInfo cultureInfo)
        {
            return LanguageProvider.GetResourceKeyFromCulture(LanguageProvider.GetCultureIdentifier(cultureInfo));
        }

        /// <summary>
        /// Return localization key of language name from culture identifier.<br />
        /// You can name of the language by this key from resource file.
        /// </summary>
        /// <param name="cultureIdentifier">2-letter Culture identifier</param>
        /// <returns>Resource key to name of the language</returns>
        public static string GetResourceKeyFromCulture(string cultureIdentifier)
        {
            if (LanguageProvider.supportedLanguages.ContainsKey(cultureIdentifier))
                return LanguageProvider.supportedLanguages[cultureIdentifier].Item2;
            else
                throw new NotSupportedException(string.Format("Not supported culture identifier: {0}!", cultureIdentifier));
        }

        /// <summary>
        /// Returns culture info from Language id
        /// </summary>
        /// <param name="dwLanguageid">Nuance language ID</param>
        /// <returns>2-letter culture identifier</returns>
        public static string GetCultureFromId(int dwLanguageid)
        {
            // LANG_CHT and LANG_CHS return "zh" before the table is searched, so they never yield
            // CHT or CHS. Any ID absent from the table throws ArgumentException.
            if ((dwLanguageid == (int)DWLANGUAGES.LANG_CHT) ||
                (dwLanguageid == (int)DWLANGUAGES.LANG_CHS)) {
                return cultureTwoLetterIsoNameChinese;
            }
            foreach (var language in supportedLanguages)
            {
                // Returns the first key whose engine ID matches, so the AUTO entry can come back
                // as "iv".
                if (language.Value.Item1 == (DWLANGUAGES)dwLanguageid)
                    return language.Key;
            }

            throw new ArgumentException("dwLanguageid");
        }

        /// <summary>
        ///     Checks if it is allowed to use automatic language detection if the specified
        ///     culture has been specified as a main culture for the OCR
        /// </summary>
        public static bool IsAutomaticDetectionAllowed(CultureInfo cultureInfo)
        {
            // NUANCE:
            // Allowed: AUTO+ENG, AUTO+FRE, AUTO+GER, AUTO+DUT, AUTO+SPA, AUTO+POR, AUTO+ITA
            // Other combinations are not supported and not allowed.
            var languageId = LanguageProvider.GetLanguageIdFromCulture(cultureInfo);
            // Only these seven engine languages may be combined with AUTO. An invariant culture
            // maps to the AUTO entry itself and Chinese cultures map to CHT or CHS, so both return false.
            switch ((DWLANGUAGES)languageId)
            {
                case DWLANGUAGES.LANG_ENG:
                case DWLANGUAGES.LANG_GER:
                case DWLANGUAGES.LANG_FRE:
                case DWLANGUAGES.LANG_SPA:
                case DWLANGUAGES.LANG_ITA:
                case DWLANGUAGES.LANG_DUT:
                case DWLANGUAGES.LANG_POR:
                    return true;

                default:
                    return false;
            }
        }

        #endregion
    }
}
