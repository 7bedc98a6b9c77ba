namespace RalviVik.OCR.Providers {
    using System;

    /// <summary>
    /// Instances of this class represent supported languages by the nuance OCR provider
    /// </summary>
    /// <remarks>Immutable, thread safe
    /// </remarks>
    public class SupportedLanguage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SupportedLanguage"/> class.
        /// </summary>
        /// <param name="twoLetterISOLanguageName">Two letter ISO Language name.</param>
        /// <exception cref="System.ArgumentNullException">twoLetterISOLanguageName or threeLetterWindowsLanguageName is null or empty.</exception>
        public SupportedLanguage(string twoLetterISOLanguageName, string threeLetterWindowsLanguageName)
        {
            // Empty strings are rejected as well as null, and both cases throw
            // ArgumentNullException.
            if (string.IsNullOrEmpty(twoLetterISOLanguageName))
                throw new ArgumentNullException("twoLetterISOLanguageName");

            if (string.IsNullOrEmpty(threeLetterWindowsLanguageName))
                throw new ArgumentNullException("threeLetterWindowsLanguageName");

            // All setters are private and are assigned only in this constructor, so an instance
            // does not change after it is built.
            TwoLetterISOLanguageName = twoLetterISOLanguageName;
            ThreeLetterWindowsLanguageName = threeLetterWindowsLanguageName;
            // The ID and resource key come from the Windows name, not the ISO name. The
            // one-argument constructor passes the same string for both.
            RalviVikLanguageID = LanguageProvider.GetLanguageIdFromCulture(threeLetterWindowsLanguageName);
            ResourceKey = LanguageProvider.GetResourceKeyFromCulture(threeLetterWindowsLanguageName);
            // Nothing else in this class sets it, so it is always false.
            IsAutoLanguage = false;

            // Only these four IDs mark a language as Asian, and any other ID gives false. The
            // check reads the ID looked up above, so it must stay after that assignment.
            if (RalviVikLanguageID == (int)DWLANGUAGES.LANG_JPN
                || RalviVikLanguageID == (int)DWLANGUAGES.LANG_KRN
                || RalviVikLanguageID == (int)DWLANGUAGES.LANG_CHT
                || RalviVikLanguageID == (int)DWLANGUAGES.LANG_CHS)
            {
                IsAsianLanguage = true;
            }
            else
            {
                IsAsianLanguage = false;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportedLanguage"/> class.
        /// </summary>
        /// <param name="twoLetterISOLanguageName">Two letter ISO Language name.</param>
        public SupportedLanguage(string twoLetterISOLanguageName)
            : this(twoLetterISOLanguageName, twoLetterISOLanguageName)
        {
        }

        /// <summary>
        /// Gets the two letter ISO language code.
        /// </summary>
        /// <value>The two letter ISO language code.</value>
        public string TwoLetterISOLanguageName { get; private set; }

        /// <summary>
        /// Gets the windows language name (usually this is the three letter ISO language name).
        /// </summary>
        /// <value>The name of the windows language.</value>
        public string ThreeLetterWindowsLanguageName { get; private set; }

        /// <summary>
        /// Gets the ralvivik language ID.
        /// </summary>
        /// <value>The ralvivik language ID.</value>
        public int RalviVikLanguageID { get; private set; }

        /// <summary>
        /// Gets the resource key for the localization.
        /// </summary>
        /// <value>The resource key.</value>
        public string ResourceKey { get; private set; }

        public bool IsAsianLanguage { get; private set; }

        public bool IsAutoLanguage { get; private set; }
    }
}
