/*
 * Builds a UiScrapeOptions object from a string dictionary in two passes: every registered option
 * is first set to its default, then each input entry is converted by the shared
 * ScreenScraperOptions registry and overrides that default. Keys that are not registered are
 * logged by the registry and skipped. The registry is one static instance shared by all calls.
 */
using System;
using System.Collections.Generic;

using UiPath;

namespace RalviVik.Desktop.SmartConnect.Grabber.ScreenScraperSDK
{
    public class ScreenScraperOptionsFactory
    {
        private static readonly ScreenScraperOptions supportedOptions = new ScreenScraperOptions();

        /// <summary>
        /// Any exception from Set while applying defaults is rethrown as an ArgumentException that
        /// names the option and value, keeping the original as its inner exception.
        /// </summary>
        private static UiScrapeOptions CreateDefaultOptions()
        {
            var options = UiFactory.Instance.NewUiScrapeOptions();

            foreach (var option in supportedOptions.GetRegisteredOptions())
            {
                try
                {
                    options.Set(option.OptionName, option.DefaultValue);
                }
                catch (Exception invalidCastException)
                {
                    var message = String.Format("Option '{0}' could not be set to the value '{1}. Eithter this option is not supported by UiScrapeOptions or the value provided is invalid.", option.OptionName, option.DefaultValue);
                    throw new ArgumentException(message, invalidCastException);
                }
            }

            return options;
        }

        /// <summary>
        /// A null dictionary yields the defaults alone, as does an empty one.
        /// </summary>
        public static UiScrapeOptions Create(Dictionary<string, string> inputOptions)
        {
            var options = CreateDefaultOptions();

            if (inputOptions != null)
            {
                foreach (var option in inputOptions.Keys)
                {
                    var convertedOption = supportedOptions.ConvertToScraperAttribute(option, inputOptions[option]);
                    
                    // Only unregistered keys are skipped; an unparsable value still overrides,
                    // e.g. {"extractinfo": "yes"} logs an error and sets false.
                    if (convertedOption != null) 
                    {
                        options.Set(option, convertedOption);
                    }               
                }
            }

            return options;
        }
    }
}
