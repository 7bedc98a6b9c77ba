/*
 * Executes a screen-capture configuration against a live window. It matches configurations to
 * window handles and asks a multiple-matches handler to choose when the choice is ambiguous. It
 * then validates the chosen configuration, grabs zone and anchor content from the window, and
 * hands the results to a PostGrabberProcessor that builds the final field values. Both
 * window-handle Run overloads feed their match list into
 * Run(IEnumerable<ConfigurationWindowCombination>), which selects one combination and passes it
 * through the private Run(combination) to RunConfiguration. Validation, grabbing and
 * post-processing messages all collect in one list on the instance, and callers read
 * ExecutedConfiguration, FieldValuesMap and ExecutionAborted after Run returns.
 */
using RalviVik.Desktop.Plugins.SmartConnect.Configurations;
using RalviVik.Desktop.Plugins.SmartConnect.Contract.Grabber;
using RalviVik.Desktop.Plugins.SmartConnect.Exceptions;
using RalviVik.Desktop.Plugins.SmartConnect.Grabber;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.SmartConnect.Common.Validator;
using RalviVik.Desktop.SmartConnect.Grabber;
using RalviVik.Desktop.SmartConnect.Grabber.Utils;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WindowsApi.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using System.Windows.Forms;
using RalviVik.Desktop.SmartConnect.Localization;

namespace RalviVik.Desktop.Plugins.SmartConnect.ConfigurationsProcessor

{
    /// <summary>
    /// This class is for executing the configuration.
    /// </summary>
    public class ConfigurationExecProcess
    {
        private static ILogger logger = Logger.GetLogger(typeof(ConfigurationExecProcess));

        /// <summary>
        /// Consulted when several combinations match, or when a single match differs in resolution
        /// or size; a null selection from it is treated as the user aborting.
        /// </summary>
        private readonly IMultipleMatchesHandler multipleMatchesHandler;
        private readonly IOCRFacade ocrFacade;
        private readonly DesktopInformation desktopInfo;
        /// <summary>
        /// Created anew in each RunConfiguration call unless the engine is ExternalOnly;
        /// AddZonesAndAnchorsInformationMessages reads its anchor positions, so that method is only
        /// valid after this grabber has run.
        /// </summary>
        private ContentGrabber contentGrabber = null;

        /// <summary>
        /// Set only when the handler declines and leaves no selection, and never reset, so it stays
        /// true for any later run on the same instance.
        /// </summary>
        private bool executionAborted;

        /// <summary>
        /// Key: Guid of ElementDef, Value: FieldResult
        /// </summary>
        private Dictionary<string, FieldResult> fieldValuesMap;

        /// <summary>
        /// Shared sink for validator, grabber and post-processor messages; it is never cleared, so
        /// messages from earlier runs on the same instance remain and still count toward HasErrors.
        /// </summary>
        private List<ExecutionMessageType> executionMessages = new List<ExecutionMessageType>();

        public ConfigurationExecProcess(IMultipleMatchesHandler multipleMatchesHandler, IOCRFacade ocrFacade)
        {
            this.multipleMatchesHandler = multipleMatchesHandler;
            this.ocrFacade = ocrFacade;
            // The shared DesktopInformation instance is passed to every ConfigurationMatcher this
            // class creates.
            this.desktopInfo = DesktopInformation.Instance();
        }

        /// <summary>
        /// Runs one given configuration; if no window matches, a translated error naming its window
        /// title expression is thrown before the generic empty-list ArgumentException can be
        /// reached.
        /// </summary>
        public void Run(SmartConnectConfiguration config, IEnumerable<IntPtr> windows)
        {
            ConfigurationMatcher matcher = new ConfigurationMatcher(this.desktopInfo);
            ConfigurationWindowCombination[] matchList = matcher.MatchingWindowsAndConfiguration(config, WindowInformation.Create(windows)).ToArray();
            if (matchList.Length == 0)
            {
                throw SmartConnectException.CreateTranslatedFormatted("CannotFindMatchForExactConfiguration", config.Header.SourceWindow.WindowTitleMatchExpression);
            }
            this.Run(matchList);
        }

        /// <summary>
        /// Returns the configuration that was actually run, or null when the user aborted the
        /// selection of a match.
        /// </summary>
        public SmartConnectConfiguration Run(IEnumerable<SmartConnectHeader> configs, IEnumerable<IntPtr> windows)
        {
            ConfigurationMatcher matcher = new ConfigurationMatcher(this.desktopInfo);
            var matchList = matcher.MatchingWindowsAndConfigurations(configs, WindowInformation.Create(windows)).ToArray();
            int configsCount = configs.Count();

            // With zero or several candidate headers there is no single configuration to name, so
            // only a generic message can be given.
            if (matchList.Length == 0 && configsCount != 1)
            {
                throw SmartConnectException.CreateTranslatedFormatted("CannotFindMatch");
            }
            //last chance to create exception
            else if (matchList.Length == 0 && configsCount == 1)
            {
                // The full configuration is loaded from the cache by the header's Guid so that the
                // error can quote its window title match expression.
                SmartConnectConfiguration config = ApplicationHolder.ConfigurationsCachingManager.ConfigurationCache.GetConfigurationByID(configs.FirstOrDefault().Guid);
                throw SmartConnectException.CreateTranslatedFormatted("CannotFindMatchForExactConfiguration", config.Header.SourceWindow.WindowTitleMatchExpression);
            }
            return this.Run(matchList);
        }

        /// <summary>
        /// Run a combination
        /// </summary>
        /// <param name="combination">The combination which contains the window and the configuration.</param>
        private void Run(ConfigurationWindowCombination combination)
        {
            // Validator messages are kept even when validation fails, so callers can see why
            // nothing was extracted; only a Failed result stops execution, and any other severity
            // still runs.
            DefaultValidatorFacade validator = new DefaultValidatorFacade();
            ValidationResult result = validator.Validate(combination.SCConfig, ApplicationHolder.ValidationMessagesProvider);

            IEnumerable<ExecutionMessageType> validatorMessages = result.Steps.SelectMany(step => step.Messages);
            this.executionMessages.AddRange(validatorMessages);

            if (result.Result != ValidationResultSeverity.Failed)
            {
                RunConfiguration(combination.WindowInfo.hWnd, combination.SCConfig);
            }
        }

        /// <summary>
        /// Run one or multiple combinations
        /// </summary>
        /// <param name="combinList">Input window and configuration combinations</param>
        public SmartConnectConfiguration Run(IEnumerable<ConfigurationWindowCombination> combinList)
        {
            // Materialized once so the count and the elements used below come from the same
            // snapshot of the enumerable.
            ConfigurationWindowCombination[] funcCombinList = combinList.ToArray();

            int count = funcCombinList.Length;
            if (count == 0)
            {
                throw new ArgumentException("No matching combination was found!");
            }

            ConfigurationWindowCombination selectedCombin;
            // A lone match flagged DifferentResolutionOrSize still goes to the handler: count 1
            // with that flag gives handleMultipleMatches true, while count 1 with ErrMessage None
            // is run directly.
            bool hasSampleDocuments = count == 1 && funcCombinList.First().ErrMessage == ConfigurationWindowCombination.ErrorDescription.DifferentResolutionOrSize;
            bool handleMultipleMatches = hasSampleDocuments || count > 1;

            if (handleMultipleMatches)
            {
                logger.Debug("Handle multiple matches...");

                // A false return means the handler produced no usable selection; a null selection
                // ends the run with a null result instead of an exception.
                if (!multipleMatchesHandler.HandleMultipleMatches(funcCombinList, out selectedCombin))
                {
                    if (selectedCombin == null)
                    {
                        this.executionAborted = true;
                        return null;
                    }
                    SmartConnectException.CreateTranslatedFormatted("CannotHandleMultipleMatches");
                }

                logger.Debug("User selected one match.");
            }
            else
            {
                selectedCombin = funcCombinList[0];
            }

            // Whichever path chose the combination, one still carrying an error is refused here,
            // so the handler must return a combination whose ErrMessage is None for execution to
            // continue.
            if (selectedCombin.ErrMessage != ConfigurationWindowCombination.ErrorDescription.None)
            {
                throw new ConfigurationsPreExecException($"Cannot run a match with an error.");
            }

            Run(selectedCombin);

            // Returned even when validation failed and RunConfiguration was skipped; HasErrors
            // tells the caller whether errors were recorded.
            return selectedCombin.SCConfig;
        }

        /// <summary>
        /// Grabs the window content for the configuration's zones and anchors, then post-processes
        /// it into FieldValuesMap. With ExternalOnly no native grabbing happens, and the
        /// post-processor receives an empty result array.
        /// </summary>
        private void RunConfiguration(IntPtr hWnd, SmartConnectConfiguration scConfig)
        {
            ExtractionEngine extractionEngine = DetermineExtractionEngine(scConfig);
            logger.Debug($"Run Configuration called for '{scConfig.Header.Name}' using extraction engine '{extractionEngine}'.");

            ContentGrabberResult[] grabbingResult = null;

            ApplicationHolder.Notify(ApplicationHolder.LocalizationFacade.GetTranslation("RunConfiguration"), scConfig.Header.Name, 3000, ToolTipIcon.Info);
            // The target window is brought to the front before any screenshot of it is taken.
            WindowHelper.BringWindowToFront(hWnd);

            // Set before grabbing starts, so ExecutedConfiguration names this configuration even
            // if grabbing throws.
            this.ExecutedConfiguration = scConfig;

            if (extractionEngine != ExtractionEngine.ExternalOnly)
            {
                // The native grabber captures through a delegate, so each text shot takes a fresh
                // screenshot of the window.
                IGrabber cgCommon = NativeGrabberFactory.Default.Create(extractionEngine, () => ScreenShotHelper.CaptureWindow(hWnd, 500), null, ocrFacade);
                // ContentGrabber receives two callbacks: one returns a text shot from the native
                // grabber, the other a PNG-encoded screenshot; the bitmap and stream are disposed
                // once the bytes are copied out.
                contentGrabber = new ContentGrabber(ocrFacade, hWnd, (hWindow) => cgCommon.GetTextShot(hWindow).Textshot, (hWindow) =>
                {
                    using (Bitmap grabberBitmap = ScreenShotHelper.CaptureWindow(hWindow, 500))
                    {
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            grabberBitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                            return memoryStream.ToArray();
                        }
                    }
                });

                var sourceZoneDefinitions = scConfig.Body.ZoneDefs.OfType<SourceZoneDef>();
                var config = scConfig.Body.Layout;

                // Pairs every source zone definition with each zone of the face layout whose
                // DefGuid equals the definition's Guid, so a definition with no zone is dropped
                // and one with two zones yields two pairs.
                var zoneLocationPairs = sourceZoneDefinitions
                    .SelectMany(zoneDef => config.Faces.Face.FaceLayouts.FaceLayout.Zones,
                     (zoneDef, zone) => new { zoneDef, zone })
                    .Where(a => a.zoneDef.Guid == a.zone.DefGuid)
                    .Select(a => new KeyValuePair<SourceZoneDef, Zone>(a.zoneDef, a.zone))
                    .ToList();


                grabbingResult = contentGrabber.Run(
                scConfig.Body.AnchorDefs.ToList(),
                zoneLocationPairs).ToArray();

                // Only results that carry a message contribute, and the grabber's own execution
                // messages are appended after them.
                var resultMessages = grabbingResult
                        .Where(resItem => resItem.Message != null)
                        .Select(resItem => resItem.Message);
                this.executionMessages.AddRange(resultMessages);
                this.executionMessages.AddRange(contentGrabber.ExecutionMessages);

                AddZonesAndAnchorsInformationMessages(grabbingResult);
            }

            // possibly no result on timeout or other error
            PostGrabberProcessor postGrabberProcessor = new PostGrabberProcessor(grabbingResult ?? new ContentGrabberResult[0], scConfig.Header,
                                                                                ApplicationHolder.ConfigurationsCachingManager.ConnectionManager,
                                                                                hWnd);
            // Runs even when native grabbing was skipped, so dialog info, automatic defaults and
            // transformations still produce values.
            postGrabberProcessor.Run();

            executionMessages.AddRange(postGrabberProcessor.ExecutionMessages);
            // Replaced on every run, so FieldValuesMap reflects only the last configuration
            // executed.
            fieldValuesMap = postGrabberProcessor.FieldValuesMap;
        }

        /// <summary>
        /// Precedence: the configuration's own engine, then the legacy runtime setting, then
        /// Automatic. Undefined is never returned.
        /// </summary>
        private static ExtractionEngine DetermineExtractionEngine(SmartConnectConfiguration scConfig)
        {
            ExtractionEngine extractionEngine = ExtractionEngine.Undefined;
            if (scConfig.Header.DefaultExtractionEngine == ExtractionEngine.Undefined)
            {
                if (ApplicationHolder.SettingsRepository.Settings.LegacyRuntimeEngine != ExtractionEngine.Undefined)
                {
                    extractionEngine = ApplicationHolder.SettingsRepository.Settings.LegacyRuntimeEngine;
                    logger.Debug(string.Format("Encountered configuration without configured DefaultExtractionEngine. Using '{0}' from former runtime version.", extractionEngine.ToString()));
                }
                else
                {
                    extractionEngine = ExtractionEngine.Automatic;
                    logger.Debug(string.Format("Encountered configuration without configured DefaultExtractionEngine. No value from former runtime version available either. Using '{0}' as fallback.", extractionEngine.ToString()));
                }
            }
            else
            {
                extractionEngine = scConfig.Header.DefaultExtractionEngine;
            }

            return extractionEngine;
        }

        /// <summary>
        /// Adds one Info message per zone result with non-empty text, keyed by the zone
        /// definition's Guid, and one per anchor position the grabber recorded, keyed by the anchor
        /// key; each message is also logged.
        /// </summary>
        private void AddZonesAndAnchorsInformationMessages(ContentGrabberResult[] grabbingResult)
        {
            foreach (var item in grabbingResult)
            {
                if (!string.IsNullOrEmpty(item.Text))
                {
                    this.executionMessages.Add(
                        new ExecutionMessageType
                        {
                            ObjectIdentifier = item.ZoneDef.Guid.ToString(),
                            ObjectKind = ObjectKind.Zone,
                            Severity = MessageSeverityType.Info,
                            Text = ApplicationHolder.LocalizationFacade.GetFormattedTranslationCollection("DetectedZoneContent", item.Text)
                        });
                    logger.Info(ApplicationHolder.LocalizationFacade.GetFormattedTranslationForLogger("DetectedZoneContent", item.Text));
                }
            }

            // Reads contentGrabber directly, which is why this method is only called right after
            // contentGrabber.Run in RunConfiguration.
            foreach (var item in contentGrabber.CustomAnchorToPosition)
            {
                this.executionMessages.Add(new ExecutionMessageType
                {
                    ObjectIdentifier = item.Key.ToString(),
                    ObjectKind = ObjectKind.Anchor,
                    Severity = MessageSeverityType.Info,
                    Text = ApplicationHolder.LocalizationFacade.GetFormattedTranslationCollection("DetectedAnchorCoordinats", item.Value.X, item.Value.Y)
                });

                logger.Info(ApplicationHolder.LocalizationFacade.GetFormattedTranslationForLogger("DetectedAnchorCoordinats", item.Value.X, item.Value.Y));
            }

        }

        /// <summary>
        /// Execution was wrong (if messages contain errors)
        /// </summary>
        public bool HasErrors
        {
            // Filters the whole message list on every read.
            get { return ExecutionErrorsOnly.Count > 0; }
        }

        /// <summary>
        /// SmartConfigureException - Messages from the Execution (no Parsing errors)
        /// </summary>
        public List<ExecutionMessageType> ExecutionMessages
        {
            // Exposes the internal list itself rather than a copy, so changes made by callers
            // affect HasErrors.
            get { return executionMessages; }
        }

        /// <summary>
        /// SmartConfigureException - Only the error messages from the Executin (not pareser errors)
        /// </summary>
        public List<ExecutionMessageType> ExecutionErrorsOnly
        {
            // A new list is built on each read, so changing it leaves executionMessages untouched.
            get { return this.executionMessages.Where(item => item.Severity == MessageSeverityType.Error).ToList(); }
        }

        /// <summary>
        /// If the user aborted the execution, return true
        /// </summary>
        public bool ExecutionAborted
        {
            get
            {
                return this.executionAborted;
            }
        }

        /// <summary>
        /// Set by RunConfiguration, and stays null if no configuration reached that step.
        /// </summary>
        public SmartConnectConfiguration ExecutedConfiguration { get; set; }

        public Dictionary<string, FieldResult> FieldValuesMap
        {
            // Null until a configuration has been run through the post-processor.
            get { return fieldValuesMap; }
        }
    }
}
