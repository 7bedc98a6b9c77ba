/*
 * Pairs open windows with SmartConnect configurations by wildcard-matching each trimmed window
 * title against a configuration's trimmed title expression. Each match becomes a
 * ConfigurationWindowCombination, and FilterDifferentSizes then flags, rather than drops, pairs
 * whose window size or DPI differs from the configuration's face sample. The queries and the
 * filter are lazy, so matching, cache lookups and flagging run only when a result is enumerated,
 * and each enumeration builds new combination objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.Desktop.SmartConnect.Common.Validator;
using RalviVik.WindowsApi.Utils;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
namespace RalviVik.Desktop.Plugins.SmartConnect.Configurations {
    public class ConfigurationMatcher {
        /// <summary>
        /// Supplies the horizontal DPI that CheckResolutionAndSize compares against each sample.
        /// </summary>
        private DesktopInformation desktopInfo;
        public ConfigurationMatcher(DesktopInformation DesktopInformation)
        {
            this.desktopInfo = DesktopInformation;
        }

        //Method to mark all combinations whose window size or resolution differs from the sample
        private IEnumerable<ConfigurationWindowCombination> FilterDifferentSizes(IEnumerable<ConfigurationWindowCombination> matchingWindows)
        {
            // Every combination is yielded, and a mismatch only sets ErrMessage, so callers must
            // test it. Because this is an iterator, ErrMessage is set only as the caller
            // enumerates.
            foreach (var combination in matchingWindows)
            {
                // Combinations whose layout allows applying at a different size skip the check and
                // keep ErrMessage at its default, None.
                if (!combination.CanApplyIfDifferentSize)
                {
                    if (!CheckResolutionAndSize(combination.WindowInfo, combination.SCConfig))
                    {
                        combination.ErrMessage = ConfigurationWindowCombination.ErrorDescription.DifferentResolutionOrSize;
                    }
                }
                yield return combination;
            }
        }

        //Public method for 1 scConfig - same windows
        public IEnumerable<ConfigurationWindowCombination> MatchingWindowsAndConfiguration(SmartConnectConfiguration scConfig, IEnumerable<WindowInformation> WindowsList)
        {
            /*  match titles */
            var combinations = from winInfo in WindowsList
                               where WildCard.IsMatching(winInfo.Title.Trim(), scConfig.Header.SourceWindow.WindowTitleMatchExpression.Trim())
                               select new
                                   {
                                       winInfo,
                                       sample = scConfig.Body.Sample.FaceSamples.FaceSample
                                   } into a
                                   select new ConfigurationWindowCombination
                                   {
                                       // Uses the given configuration object directly, whereas the
                                       // all-configurations method reloads each configuration from
                                       // the cache.
                                       SCConfig = scConfig,
                                       WindowInfo = a.winInfo,
                                       CanApplyIfDifferentSize = scConfig.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.ApplyWhenDifferentSize,
                                   };


            var result = FilterDifferentSizes(combinations);
            return result;
        }

        //Public method for all configs - for all windows
        public IEnumerable<ConfigurationWindowCombination> MatchingWindowsAndConfigurations(IEnumerable<SmartConnectHeader> SmartConnectConfigs, IEnumerable<WindowInformation> WindowsList)
        {
            // Cross join with windows in the outer loop, so results are ordered by window first
            // and then by header.
            var combinations = from a in (from winInfo in WindowsList
                                          select new { winInfo, winTitle = winInfo.Title.Trim() })
                               from scConfig in SmartConnectConfigs
                               select new
                               {
                                   a,
                                   scConfig
                               } into aa
                               select new
                               {
                                   // The header must be a RecognitionHeader; any other header type
                                   // makes this cast throw once the query is enumerated.
                                   aa,
                                   expression = ((RecognitionHeader)aa.scConfig).SourceWindow.WindowTitleMatchExpression.Trim()
                               } into b
                               where WildCard.IsMatching(b.aa.a.winTitle, b.expression)
                               select new
                                   {
                                       // The full configuration is fetched from the cache by the
                                       // header's Guid, once per title match, and supplies the
                                       // sample and the layout flag.
                                       b,
                                       fullConfig = ApplicationHolder.ConfigurationsCachingManager.ConfigurationCache.GetConfigurationByID(b.aa.scConfig.Guid)
                                   } into c
                                   select new
                                   {
                                       c,
                                       sample = c.fullConfig.Body.Sample.FaceSamples.FaceSample
                                   } into d
                                   select new ConfigurationWindowCombination
                                   {
                                       SCConfig = d.c.fullConfig,
                                       WindowInfo = d.c.b.aa.a.winInfo,
                                       CanApplyIfDifferentSize = d.c.fullConfig.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.ApplyWhenDifferentSize,
                                   };

            var result = FilterDifferentSizes(combinations);
            return result;
        }

        //Public method for all configs - for active window
        public ConfigurationWindowCombination GetFirstMatchingCombination(SmartConnectConfiguration _SmartConnectConfig, IEnumerable<WindowInformation> _WindowsList)
        {
            // The configuration is reduced to its header and routed through the all-configurations
            // path, so the result carries the cached configuration with that Guid rather than
            // _SmartConnectConfig itself.
            List<SmartConnectHeader> config_list = new List<SmartConnectHeader>();
            config_list.Add(_SmartConnectConfig.Header);
            var combinations = MatchingWindowsAndConfigurations(config_list, _WindowsList);
            var right_combinations = from combin in combinations
                                    where combin.ErrMessage == ConfigurationWindowCombination.ErrorDescription.None
                                    select combin;
            // Returns the first title match whose size check passed or was waived, or null when
            // there is none.
            return right_combinations.FirstOrDefault();
        }

        /// <summary>
        /// True only when the sample image's height and width equal the window's and the sample's
        /// horizontal DPI equals the desktop's; vertical DPI is not compared. For example, an
        /// 800x600 sample at 96 DPI matches an 800x600 window on a 96 DPI desktop, but not a
        /// 1024x600 window.
        /// </summary>
        private bool CheckResolutionAndSize(WindowInformation winInfo, SmartConnectConfiguration config)
        {
            FaceSample sample = config.Body.Sample.FaceSamples.FaceSample;
            if ((long)(ulong)sample.Image.Height == winInfo.Height &&
                (long)(ulong)sample.Image.Width == winInfo.Width &&
                sample.HorizontalResolutionDpi == desktopInfo.HorizontalDpi)
            {
                return true;
            }
            return false;
        }

    }
}
