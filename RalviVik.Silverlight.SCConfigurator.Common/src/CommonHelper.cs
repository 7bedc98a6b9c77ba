using System;
using System.Linq;
using RalviVik.Silverlight.Localization;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common
{
    /// <summary>
    /// Helpers the configurator's layers share: the language handler set up by SCC, guid parsing,
    /// keyword trimming and the anchor-relative placement of zones.
    /// </summary>
    public static class CommonHelper
    {
        public static LocalizationHandler LanguageHandler { get; private set; }

        public static void InitializeResources(LocalizationHandler languageHandler)
        {
            LanguageHandler = languageHandler;
        }

        public static bool TryParseGuid(out Guid guid, string value)
        {
            guid = Guid.Empty;
            if (string.IsNullOrEmpty(value))
                return false;
            try
            {
                guid = new Guid(value);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Keywords stand one a line: each is trimmed and empty lines are dropped.
        /// </summary>
        public static string TrimKeywords(string keywords)
        {
            if (string.IsNullOrEmpty(keywords))
                return keywords;
            return string.Join(Environment.NewLine, keywords.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(k => k.Trim()).Where(k => k.Length > 0).ToArray());
        }

        /// <summary>
        /// A zone tied to an anchor is placed relative to it: its deltas are the anchor's position.
        /// With keepPosition the zone stays where it is on the screenshot (its bounding box is moved
        /// by the change of the deltas), otherwise its bounding box is kept.
        /// </summary>
        public static void CalculateZoneDeltas(Zone zone, DWImage image, bool keepPosition)
        {
            double absoluteTop = zone.AbsoluteTop;
            double absoluteLeft = zone.AbsoluteLeft;

            zone.TopDelta = zone.RelativeElement != null ? zone.RelativeElement.AbsoluteTop : 0;
            zone.LeftDelta = zone.RelativeElement != null ? zone.RelativeElement.AbsoluteLeft : 0;

            if (keepPosition)
            {
                zone.AbsoluteTop = absoluteTop;
                zone.AbsoluteLeft = absoluteLeft;
            }
        }
    }
}
