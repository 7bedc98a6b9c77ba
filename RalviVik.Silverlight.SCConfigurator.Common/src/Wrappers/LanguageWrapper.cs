/*
 * Adapts a LocalizationHandler to IStringsProvider, passing both string lookups to it unchanged.
 */
using RalviVik.Desktop.SmartConnect.Common.Validator;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.Localization;

namespace RalviVik.Silverlight.SCConfigurator.Common.Wrappers
{
    public class LanguageWrapper : IStringsProvider
    {
        public LocalizationHandler LocalizationHandler { get; private set; }

        /// <summary>
        /// Leaves LocalizationHandler null, and its setter is private; both methods dereference it.
        /// </summary>
        public LanguageWrapper()
        {
        }

        public LanguageWrapper(LocalizationHandler lHandler)
        {
            LocalizationHandler = lHandler;
        }

        /// <summary>
        /// The args go to the handler's formatting overload as they are.
        /// </summary>
        public string GetFormattedString(string stringId, params object[] args)
        {
            return LocalizationHandler.GetLocalizedString(stringId, args);
        }

        public string GetString(string stringId)
        {
            return LocalizationHandler.GetLocalizedString(stringId);
        }
    }
}
