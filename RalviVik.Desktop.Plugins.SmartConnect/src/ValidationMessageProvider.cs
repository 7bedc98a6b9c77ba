/*
 * Exposes the localization facade built on the given ResourceManager as an IStringsProvider for
 * validators. Both interface methods are explicit, so they are reachable only through the
 * interface and forward to the translation lookups.
 */
using RalviVik.Desktop.SmartConnect.Common.Validator;
using RalviVik.Desktop.SmartConnect.Localization;
using System.Resources;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
  internal class ValidationMessageProvider : LocalizationFacade, IStringsProvider
  {
    public ValidationMessageProvider(ResourceManager resourceManager)
        : base(resourceManager)
    {
    }

    string IStringsProvider.GetString(string stringId)
    {
      return GetTranslation(stringId);
    }

    string IStringsProvider.GetFormattedString(string stringId, params object[] args)
    {
      return GetFormattedTranslation(stringId, args);
    }
  }
}
