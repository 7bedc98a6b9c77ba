/*
 * Maps option names to converters that turn string values into typed values for the scraping
 * library. The constructor registers five nested option classes, and each supplies its name, a
 * boxed default and a parse routine that falls back to that default, with a logged error, when
 * parsing fails. ConvertToScraperAttribute dispatches by name and returns null for an unregistered
 * name, which ScreenScraperOptionsFactory treats as a key to skip. GetRegisteredOptions exposes
 * every converter so that defaults can be applied before any input value.
 */
using RalviVik.Desktop.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using UiPath;

namespace RalviVik.Desktop.SmartConnect.Grabber.ScreenScraperSDK
{
    internal class ScreenScraperOptions
    {
        #region constants
        /// <summary>
        /// These lowercase keys are both the dictionary keys callers must use and the attribute
        /// names passed to UiScrapeOptions.Set.
        /// </summary>
        public const string ScrapingMethod = "scrapingmethod";
        public const string ExtractInfo = "extractinfo";
        public const string GetFont = "getfont";
        public const string FormattedText = "formattedtext";
        public const string NativeScrapeTimeout = "nativescrapetimeout";
        #endregion
        private static ILogger logger = Logger.GetLogger(typeof(ScreenScraperOptions));

        /// <summary>
        /// Uses the default string comparer, so lookups are case-sensitive: "ScrapingMethod" does
        /// not match "scrapingmethod" and is reported as unregistered.
        /// </summary>
        private Dictionary<string, IOption> optionsRegister = new Dictionary<string, IOption>();
        
        internal ScreenScraperOptions()
        {
            RegisterOption<ScrapingmethodOption>();
            RegisterOption<ExtractinfoOption>();
            RegisterOption<GetfontOption>();
            RegisterOption<FormattedtextOption>();
            RegisterOption<NativeScrapeTimeoutOption>();
        }

        /// <summary>
        /// The new() constraint lets the registry build each option itself; a second option with an
        /// already registered name is ignored, so the first registration wins.
        /// </summary>
        internal void RegisterOption<TOption>() where TOption : IOption, new()
        {
            var option = new TOption();
            
            if (!this.optionsRegister.ContainsKey(option.OptionName))
            {
                this.optionsRegister.Add(option.OptionName, option);
            }
        }

        /// <summary>
        /// Returns the typed value, the option's default if the value could not be parsed, or null
        /// if the name is not registered.
        /// </summary>
        internal object ConvertToScraperAttribute(string optionName, string value)
        {
            object returnValue = null;

            if (optionsRegister.ContainsKey(optionName))
            {
                returnValue = optionsRegister[optionName].ConvertToScraperAttribute(value);
            }
            else
            {
                logger.Error("Could not convert option to Screen Scraper attribute! Option is not registered: '{0}' (value: '{1}')", optionName, value);
            }
            
            return returnValue;
        }

        internal IOption[] GetRegisteredOptions()
        {
            // Returns a new array, so callers cannot alter the registry through it.
            return this.optionsRegister.Values.ToArray();
        }

        /// <summary>
        /// Shared by all nested options so that every parse failure is logged in one format before
        /// the default is returned.
        /// </summary>
        internal static void LogConversionError(string optionName, string value)
        {
            logger.Error("Could not convert the value '{0}' for the option '{1}'", value, optionName);
        }

        #region option_classes

        /// <summary>
        /// Converts the value to a UiScrapingMethod member, with UI_SCREEN_SCRAPING as the
        /// fallback.
        /// </summary>
        private class ScrapingmethodOption : ScreenScraperOptions.IOption
        {
            public object DefaultValue
            {
                get
                {
                    return UiScrapingMethod.UI_SCREEN_SCRAPING;
                }
            }

            public string OptionName
            {
                get
                {
                    return ScrapingMethod;
                }
            }

            public object ConvertToScraperAttribute(string value)
            {
                UiScrapingMethod returnValue;
                // Enum.TryParse without an ignoreCase argument is case-sensitive: "UI_NATIVE"
                // parses, but "ui_native" fails and yields the default; numeric strings also
                // parse, even if they match no named member.
                var couldConvert = Enum.TryParse(value, out returnValue);
                if (couldConvert)
                {
                    return returnValue; 
                }
                else 
                {
                    LogConversionError(OptionName, value);
                    return (UiScrapingMethod)DefaultValue;
                }
            }
        }

        /// <summary>
        /// Boolean option whose default is false.
        /// </summary>
        private class ExtractinfoOption : ScreenScraperOptions.IOption
        {
            public object DefaultValue
            {
                get
                {
                    return false;
                }
            }

            public string OptionName
            {
                get
                {
                    return ExtractInfo;
                }
            }

            public object ConvertToScraperAttribute(string value)
            {
                bool returnValue;
                // bool.TryParse ignores case and surrounding white space, so "TRUE" and " true "
                // parse, while "1" or "yes" fail and yield false.
                var couldConvert = bool.TryParse(value, out returnValue);
                if (couldConvert)
                {
                    return returnValue;
                }
                else
                {
                    LogConversionError(OptionName, value);
                    return (bool)DefaultValue;
                }
            }
        }

        /// <summary>
        /// Same parsing rule as ExtractinfoOption, also defaulting to false.
        /// </summary>
        private class GetfontOption : ScreenScraperOptions.IOption
        {
            public object DefaultValue
            {
                get
                {
                    return false;
                }
            }

            public string OptionName
            {
                get
                {
                    return GetFont;
                }
            }

            public object ConvertToScraperAttribute(string value)
            {
                bool returnValue;
                var couldConvert = bool.TryParse(value, out returnValue);
                if (couldConvert)
                {
                    return returnValue;
                }
                else
                {
                    LogConversionError(OptionName, value);
                    return (bool)DefaultValue;
                }
            }
        }

        /// <summary>
        /// Same parsing rule as the other boolean options, defaulting to false.
        /// </summary>
        private class FormattedtextOption : ScreenScraperOptions.IOption
        {
            public object DefaultValue
            {
                get
                {
                    return false;
                }
            }

            public string OptionName
            {
                get
                {
                    return FormattedText;
                }
            }

            public object ConvertToScraperAttribute(string value)
            {
                bool returnValue;
                var couldConvert = bool.TryParse(value, out returnValue);
                if (couldConvert)
                {
                    return returnValue;
                }
                else
                {
                    LogConversionError(OptionName, value);
                    return (bool)DefaultValue;
                }
            }
        }

        /// <summary>
        /// Integer option defaulting to 25.
        /// </summary>
        private class NativeScrapeTimeoutOption : ScreenScraperOptions.IOption
        {
            public object DefaultValue
            {
                get
                {
                    return 25;
                }
            }

            public string OptionName
            {
                get
                {
                    return NativeScrapeTimeout;
                }
            }

            public object ConvertToScraperAttribute(string value)
            {
                int returnValue;
                // Negative numbers are accepted unchanged; "abc" or "99999999999", which overflows
                // Int32, both fail and yield 25.
                var couldConvert = Int32.TryParse(value, out returnValue);
                if (couldConvert)
                {
                    return returnValue;
                }
                else
                {
                    LogConversionError(OptionName, value);
                    return (int)DefaultValue;
                }
            }
        }

        /// <summary>
        /// Generic interface for defining Screen Scraper Options
        /// </summary>
        public interface IOption
        {
            /// <summary>
            /// Boxed, so that ScreenScraperOptionsFactory can pass every default to
            /// UiScrapeOptions.Set without knowing its type.
            /// </summary>
            object DefaultValue { get; }
            string OptionName { get; }

            /// <summary>
            /// Implementations return the parsed value or, on failure, their default, and never
            /// null.
            /// </summary>
            object ConvertToScraperAttribute(string value);
        }

        #endregion
    }

}
