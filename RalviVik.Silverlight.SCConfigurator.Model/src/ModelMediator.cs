/*
 * Sits between the configuration model provider, the executor that runs OCR and anchor searches,
 * and the Prism event aggregator. It turns model and UI events into executor requests, and turns
 * executor results back into model updates and UI events. Every request starts from
 * PrepareExchangeType, which packs the current screenshot image and textshot, and goes out through
 * the RecognizeText or LocateElement overloads; each of these publishes ElementProcessingStarted
 * for the elements it submits. Results arrive in Executor_TextRecognized and Executor_AnchorFound,
 * which write recognized text and anchor positions into the configuration and publish
 * ElementProcessingFinished, message boxes or status bar errors. The two paths feed each other: an
 * anchor's recognized text becomes its search string and starts a search, and a found anchor moves
 * its bounding box and recalculates its zones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using static RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects.PublicDelegates;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.GraphicalEditing;
using Anchor = RalviVik.WAFServices.DataContracts.SmartConnect.Anchor;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.Silverlight.SCConfigurator.Common.Wrappers;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using Microsoft.Practices.Prism.Events;
using System.Xml.Serialization;
using RalviVik.Silverlight.Common;

namespace RalviVik.Silverlight.SCConfigurator.Model
{
    /// <summary>
    /// Used by ModelProvider and Executor to exchange messages
    /// </summary>
    public class ModelMediator
    {
        /// <summary>
        /// Source of the current configuration and of helper queries such as duplicate-anchor
        /// lookups and unique-name generation; every handler reads CurrentConfiguration through it.
        /// </summary>
        private ISCModelProvider ModelProvider;
        /// <summary>
        /// Runs recognition and anchor-search requests and reports back through TextRecognized,
        /// AnchorFound and PingTimeoutExpired.
        /// </summary>
        private ISCExecutor Executor;
        /// <summary>
        /// Supplies the localized texts for message boxes and status bar errors. OnLanguageChanged
        /// replaces it whenever LanguageStringsChanged is published.
        /// </summary>
        private LanguageWrapper LangWrapper;
        /// <summary>
        /// Set by RecognizeAndLocateAllElements when the new screenshot contains anchors.
        /// Executor_AnchorFound reads it and clears it, so the outside-screenshot check runs once,
        /// after the anchor positions have been updated from the search results.
        /// </summary>
        private bool screenshotWasReplaced;
        /// <summary>
        /// Anchor definitions whose text or search has failed, keyed by definition GUID. Entries
        /// are only added, so an anchor's first failed search is recorded quietly and each later
        /// one raises a status bar error.
        /// </summary>
        private Dictionary<Guid, AnchorDef> errAnchors = new Dictionary<Guid, AnchorDef>();
        /// <summary>
        /// Anchor definitions found more than once on the screenshot, keyed by definition GUID. It
        /// lets the multiple-occurrence warning box appear only for the first such result, with
        /// later ones going to the status bar.
        /// </summary>
        private Dictionary<Guid, AnchorDef> dupAnchors = new Dictionary<Guid, AnchorDef>();

        /// <summary>
        /// Re-raised from the executor's event with the mediator as sender, so listeners need only
        /// hold the mediator.
        /// </summary>
        public event PingTimeoutExpiredDelegate PingTimeoutExpired;

        /// <summary>
        /// Wires the model, executor and aggregator handlers. This overload leaves LangWrapper
        /// unset until a LanguageStringsChanged event supplies one.
        /// </summary>
        public ModelMediator(ISCModelProvider modelProvider, ISCExecutor executor)
        {
            ModelProvider = modelProvider;
            Executor = executor;
            AttachMPEvents();
            AttachExecutorEvents();
            AttachEventsFromPool();
        }

        /// <summary>
        /// Same wiring as the two-argument constructor, but it also stores the language wrapper the
        /// result handlers use for their messages.
        /// </summary>
        public ModelMediator(ISCModelProvider modelProvider, ISCExecutor executor, LanguageWrapper languageWrapper)
        {
            ModelProvider = modelProvider;
            Executor = executor;
            AttachMPEvents();
            AttachExecutorEvents();
            AttachEventsFromPool();
            LangWrapper = languageWrapper;
        }

        /// <summary>
        /// Moves, resizes and changes to recognition settings on a zone all go to one handler that
        /// re-runs OCR on that zone. A change to an anchor's settings starts a new search for it.
        /// </summary>
        private void AttachMPEvents()
        {
            //ModelProvider moves zones (after recognition - to avoid overlapping)
            ModelProvider.ZoneMoved += new ZoneModifiedDelegate(ModelProvider_ZoneModified);

            //ModelProvider changes size of zones (after recognition + autoresize)
            ModelProvider.ZoneResized += new ZoneModifiedDelegate(ModelProvider_ZoneModified);
            // Recognition settings changes share the same handler, because any of these changes
            // makes the zone's stored text stale.
            ModelProvider.ZoneRecSettingsChanged += new ZoneModifiedDelegate(ModelProvider_ZoneModified);

            //ModelProvider changes anchor recognition settings.
            ModelProvider.AnchorRecSettingsChanged += new AnchorModifiedDelegate(ModelProvider_AnchorRecSettingsChanged);
        }

        /// <summary>
        /// Connects the executor's results and its ping timeout to this mediator.
        /// </summary>
        private void AttachExecutorEvents()
        {
            //Main synchro process
            Executor.PingTimeoutExpired += new PingTimeoutExpiredDelegate(Executor_PingTimeoutExpired);

            //Executor passes results of OCR/Anchor search
            Executor.TextRecognized += new SocketOperationFinishedDelegate(Executor_TextRecognized);
            // Recognition and anchor search results use the same delegate type but have separate
            // handlers, because their payloads are read differently.
            Executor.AnchorFound += new SocketOperationFinishedDelegate(Executor_AnchorFound);
        }

        /// <summary>
        /// Subscribes public handlers to aggregator events. With Prism's default Subscribe overload
        /// the aggregator holds these handlers weakly, so the subscriptions last only while the
        /// mediator is referenced elsewhere.
        /// </summary>
        private void AttachEventsFromPool()
        {
            EventService.Aggregator.GetEvent<FindZone>().Subscribe(OnFindZone);
            EventService.Aggregator.GetEvent<NodeLayoutChangedEvent>().Subscribe(OnNodeLayoutChanged);
            EventService.Aggregator.GetEvent<SmartConnectConfigurationDeleted>().Subscribe(OnSmartConnectConfigurationDeleted);
            EventService.Aggregator.GetEvent<SaveConfigurationFinished>().Subscribe(OnSaveConfigurationFinished);
            EventService.Aggregator.GetEvent<DeleteConnection>().Subscribe(OnDeleteConnection);
            EventService.Aggregator.GetEvent<LocateElementRequest>().Subscribe(OnLocateElementRequest);
            EventService.Aggregator.GetEvent<ScreenshotChanged>().Subscribe(OnScreenshotChanged);
            EventService.Aggregator.GetEvent<ConfigurationChanged>().Subscribe(OnConfigurationChanged);
            EventService.Aggregator.GetEvent<AlertConfigurationChanged>().Subscribe(OnAlertConfigurationChanged);
            EventService.Aggregator.GetEvent<ZoneRecognitionFailed>().Subscribe(OnZoneRecognitionFailed);
            EventService.Aggregator.GetEvent<ZoneCreated>().Subscribe(OnZoneCreated);
            EventService.Aggregator.GetEvent<AnchorCreated>().Subscribe(OnAnchorCreated);
            EventService.Aggregator.GetEvent<FindAnchorFailed>().Subscribe(OnFindAnchorFailed);
            EventService.Aggregator.GetEvent<ConnectionCreated>().Subscribe(OnConnectionCreated);
            // OnElementViewsRegistered publishes this same event, so finishing view registration
            // comes back here and runs a full recognize-and-locate pass.
            EventService.Aggregator.GetEvent<RecognizeAllElements>().Subscribe(OnRecognizeAllElements);
            EventService.Aggregator.GetEvent<ElementViewsRegisteredEvent>().Subscribe(OnElementViewsRegistered);
            EventService.Aggregator.GetEvent<LanguageStringsChanged>().Subscribe(OnLanguageChanged);
        }

        /// <summary>
        /// A model-side change to a zone's position, size or recognition settings re-recognizes
        /// only that zone. isNew is false and no anchor search is attached.
        /// </summary>
        private void ModelProvider_ZoneModified(object sender, Zone zone, ZoneDef zoneDef)
        {
            RecognizeText(zone, zoneDef, false, null);
        }

        /// <summary>
        /// Re-searches the anchor whose recognition settings changed. The AnchorDef overload
        /// resolves the anchor from the definition GUID first.
        /// </summary>
        private void ModelProvider_AnchorRecSettingsChanged(object sender, Anchor anchor, AnchorDef anchorDef)
        {
            LocateElement(anchorDef, false);
        }

        /// <summary>
        /// Builds a throwaway ItemZone and ItemZoneDef so an anchor's rectangle can be sent through
        /// the ordinary text recognition path, together with a search for the anchor itself.
        /// </summary>
        private void ModelProvider_AnchorAdded(object sender, Anchor anchor, AnchorDef anchorDef, DWRectangle boundingBox)
        {
            // The definition reuses the anchor definition's GUID. When the text comes back,
            // GetZoneByDefGuid finds no zone and the handler falls through to the anchor branch
            // via FindElementDef.
            ItemZoneDef defOfAnchorZone = new ItemZoneDef()
                                              {
                                                  Guid = anchorDef.Guid,
                                                  RecognitionTechnology = ModelProvider.
                                                                              DefaultRecognitionTechnology,
                                                  AnchorType = AnchorType.Static
                                              };
            // The zone takes the anchor's own GUID, so a failure reported per zone GUID can be
            // mapped back with GetAnchor.
            ItemZone anchorZone = new ItemZone
                                      {
                                          Guid = anchor.Guid,
                                          DefGuid = defOfAnchorZone.Guid,
                                          BoundingBox = boundingBox
                                      };
            
            RecognizeText(anchorZone, defOfAnchorZone, true, anchor);

        }

        /// <summary>
        /// Handles OCR results. If the executor reported any error-severity message, every zone is
        /// marked failed and the errors are shown. Otherwise each returned region writes its text
        /// into the matching zone or, for anchor regions, into the anchor's search string.
        /// </summary>
        private void Executor_TextRecognized(object sender, SocketOperationFinishedArgs e)
        {

            // Counts only error-severity messages; warnings and lower severities fall through to
            // the normal per-region handling.
            int errorsCount = e.exType.ExecutionResultType.Messages.Message.Where(msg => msg.Severity == MessageSeverityType.Error).Count();

            if (errorsCount > 0)
            {
                // All zones are marked finished and failed first, so no zone is left in a
                // processing state, whichever zone the errors refer to.
                foreach (Zone z in ModelProvider.CurrentConfiguration.GetAllZones())
                {
                    EventService.Aggregator.GetEvent<ElementProcessingFinished>().
                        Publish(new ElementProcessingFinishedEventArgs(z, false, String.Empty));
                }

                // Builds up across the loop, with each error line prefixed by a newline. For
                // example, messages with lines "a" and then "b" give "\na" after the first and
                // "\na\nb" after the second.
                string errMsg = string.Empty;

                for (int i = 0; i < e.exType.ExecutionResultType.Messages.Message.Count; i++)
                {
                    ExecutionMessageType message = e.exType.ExecutionResultType.Messages.Message[i];

                    if (message.Severity == MessageSeverityType.Error)
                    {
                        foreach (string line in message.Text)
                        {
                            errMsg += ("\n" + line);
                        }
                        // A zone-level error is published again for that zone with the text
                        // gathered so far, including lines from earlier messages. ObjectIdentifier
                        // is parsed with the Guid constructor, which throws FormatException on a
                        // string that is not a GUID.
                        if (message.ObjectKind == ObjectKind.Zone)
                        {
                            Zone zone = ModelProvider.CurrentConfiguration.GetZoneByDefGuid(new Guid(message.ObjectIdentifier));
                            if (zone != null)
                            {
                                EventService.Aggregator.GetEvent<ElementProcessingFinished>().
                                    Publish(new ElementProcessingFinishedEventArgs(zone, false, errMsg));
                            }
                        }
                    }
                }
                // One summary box lists every collected error line after the localized
                // explanation.
                EventService.Aggregator.GetEvent<ShowMessageBox>().Publish(new
                    ShowMessageBoxEventArgs(this, MessageType.Error, LangWrapper.GetString("Configurator_PopupMessages_RecognitionErrors_MI"), LangWrapper.GetString("Configurator_PopupMessages_RecognitionErrors_SI") + "\n" + errMsg));
            }
            else
            {
                // Each region carries the definition it was requested with. The lookup therefore
                // goes by definition GUID, not by zone GUID.
                foreach (ExchangeZoneType z in e.exType.Regions)
                {
                    //error message can be set in e.exType.Regions.Zone.Message.Text
                    //and it results not for Zone, but for ZoneDef
                    string zoneMessage = String.Empty;
                    if (z.Message != null && z.Message.Text != null)
                    {
                        // Multi-line region messages are flattened with newline separators for the
                        // finished event.
                        zoneMessage = String.Join("\n", z.Message.Text.ToArray());
                    }

                    //get an element by defGuid
                    Zone curZone = ModelProvider.CurrentConfiguration.GetZoneByDefGuid(z.ZoneDef.Guid);
                    if (curZone != null) //all configuered zones
                    {
                        if (z.Message != null && z.Message.Severity == MessageSeverityType.Error)
                        {
                            // A failed zone loses its previous text, so stale text is not shown
                            // next to the error.
                            curZone.Text = String.Empty;
                            EventService.Aggregator.GetEvent<ElementProcessingFinished>().
                                Publish(new ElementProcessingFinishedEventArgs(curZone, false, zoneMessage));
                        }
                        else
                        {
                            curZone.Text = TrimLines(z.Zone.Text);
                            EventService.Aggregator.GetEvent<ElementProcessingFinished>().
                                Publish(new ElementProcessingFinishedEventArgs(curZone, true, String.Empty));

                            // New text changes the configuration, so it is flagged as unsaved.
                            ModelProvider.FireIsSaved(false);
                        }

                    }
                    else //if no such curZone, it can be an AnchorZone
                    {
                        // A region with no configured zone is treated as an anchor region. The
                        // temporary anchor zones built in OnAnchorCreated use the anchor
                        // definition GUID for this purpose.
                        string testString = z.Zone.Text;
                        AnchorDef anchorDef = ModelProvider.CurrentConfiguration.FindElementDef(z.ZoneDef.Guid) as AnchorDef;
                        if (anchorDef != null)
                        {
                            Anchor anchor = ModelProvider.CurrentConfiguration.GetAnchorByDef(anchorDef.Guid);

                            // The recognized text becomes the anchor's search string, even when it
                            // is empty.
                            anchorDef.SearchString = testString;
                            if (String.IsNullOrEmpty(testString))
                            {
                                // Guards against adding the same key twice, since an anchor can
                                // fail repeatedly.
                                if (!errAnchors.ContainsKey(anchorDef.Guid))
                                {
                                    errAnchors.Add(anchorDef.Guid, anchorDef);
                                }
                                EventService.Aggregator.GetEvent<ElementProcessingFinished>().
                                    Publish(new ElementProcessingFinishedEventArgs(anchor, false, zoneMessage));
                                EventService.Aggregator.GetEvent<ShowMessageBox>().Publish(new
                                             ShowMessageBoxEventArgs(this, MessageType.Error, LangWrapper.GetString("Configurator_PopupMessages_AnchorNotFound_MI"), LangWrapper.GetString("Configurator_PopupMessages_AnchorNotFound_SI")));
                            }
                            else
                            {
                                // With text in hand, the anchor is searched for on the screenshot;
                                // the result arrives in Executor_AnchorFound.
                                LocateElement(anchor, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Normalizes OCR text: it splits on both CR and LF, drops the empty pieces, trims each
        /// line and rejoins with a single CR. For example, " a \r\n\n b" gives "a\rb". A line made
        /// only of spaces is not empty before trimming, so "x\n  \ny" gives "x\r\ry".
        /// </summary>
        string TrimLines(string text)
        {
            string result = string.Empty;

            List<string> initLines = new List<string>();

            string[] splittedString = text.Split(new string[] { "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string item in splittedString)
            {
                initLines.Add(item.Trim());
            }

            if (initLines.Count > 0)
            {
                result = initLines[0];
            }

            // Starts at index 1 because the first line was taken above without a leading
            // separator.
            for (int i = 1; i < initLines.Count; i++)
            {
                result += "\r" + initLines[i];
            }

            return result;
        }
        /// <summary>
        /// Handles anchor search results. It reports anchors that were not found or were found more
        /// than once, and moves each found anchor to its first match. It then recalculates the
        /// zones tied to that anchor and finally warns about shared search strings, multiple
        /// matches, missing anchors and elements left outside the screenshot.
        /// </summary>
        private void Executor_AnchorFound(object sender, SocketOperationFinishedArgs e)
        {
            // Collects anchors with no match; they are published together in one AnchorsNotFound
            // event at the end.
            List<Anchor> notFoundAnchors = new List<Anchor>();
            // Search string mapped to its match count, filled only on the first multi-match result
            // for an anchor definition.
            Dictionary<string, int> duplicationAnchors = new Dictionary<string, int>();
            // Search string mapped to all configured anchors that share it. Only groups of two or
            // more are kept.
            Dictionary<string, List<Anchor>> redundantAnchors = new Dictionary<string, List<Anchor>>();

            // A multi-anchor response asks the provider for every redundant group. A single-anchor
            // response checks only that anchor's search string and records it only if more than
            // one anchor uses it.
            if (e.exType.Anchors.Count > 1)
            {
                redundantAnchors = ModelProvider.GetRedundantAnchors();
            }
            else if (e.exType.Anchors.Count == 1)
            {
                List<Anchor> result = ModelProvider.GetAnchorsBySearchString(e.exType.Anchors[0].SearchString);
                if (result.Count > 1)
                {
                    redundantAnchors.Add(e.exType.Anchors[0].SearchString, result);
                }
            }

            foreach (AnchorSearchRequestType anchors in e.exType.Anchors)
            {
                string errorMessage = anchors.Rectangles.ErrorMessage;

                //anchors are stored in configuration but no one was found by OCR
                if (anchors.Rectangles.Rectangle.Count < 1)
                {
                    // The lookup goes by the definition GUID that came back in the request, to
                    // find the anchor currently in the configuration.
                    Anchor anchor = ModelProvider.CurrentConfiguration.GetAnchorByDef(anchors.AnchorDef.Guid);

                    EventService.Aggregator.GetEvent<ElementProcessingFinished>().
                        Publish(new ElementProcessingFinishedEventArgs(anchor, false, errorMessage));

                    // A repeat failure for the same definition goes to the status bar; the first
                    // failure is only recorded.
                    if (errAnchors.ContainsKey(anchors.AnchorDef.Guid))
                    {
                        EventService.Aggregator.GetEvent<StatusBarErrorFired>().Publish(new StatusBarErrorEventArgs()
                        {
                            Message = LangWrapper.GetString("Configurator_StatusMessages_AnchorNotFound")
                        });
                    }
                    else
                    {
                        errAnchors.Add(anchors.AnchorDef.Guid, anchors.AnchorDef);
                    }

                    // The request's own Anchor is given its definition from the configuration
                    // before being listed as not found, so receivers of AnchorsNotFound can read
                    // its definition.
                    AnchorDef ad = (ModelProvider.CurrentConfiguration.FindElementDef(anchors.Anchor.DefGuid) as AnchorDef);
                    if (ad != null)
                    {
                        anchors.Anchor.Definition = ad;
                        notFoundAnchors.Add(anchors.Anchor);
                    }
                }
                //anchors are stored in configuration and one was found
                else
                {
                    Anchor anchor = ModelProvider.CurrentConfiguration.GetAnchorByDef(anchors.AnchorDef.Guid);
                    EventService.Aggregator.GetEvent<ElementProcessingFinished>().
                        Publish(new ElementProcessingFinishedEventArgs(anchor, true, String.Empty));

                    // More than one match is still treated as found; the first rectangle is used
                    // below. Only the first multi-match for a definition is counted for the
                    // warning box.
                    if (anchors.Rectangles.Rectangle.Count > 1)
                    {
                        if (dupAnchors.ContainsKey(anchors.AnchorDef.Guid))
                        {
                            EventService.Aggregator.GetEvent<StatusBarErrorFired>().Publish(new StatusBarErrorEventArgs()
                            {
                                Message = LangWrapper.GetString("Configurator_StatusMessages_MoreThanOneAnchorFound")
                            });
                        }
                        else
                        {
                            dupAnchors.Add(anchors.AnchorDef.Guid, anchors.AnchorDef);

                            if (!duplicationAnchors.ContainsKey(anchors.SearchString))
                            {
                                duplicationAnchors.Add(anchors.SearchString, anchors.Rectangles.Rectangle.Count);
                            }
                        }
                    }

                    //update BoundingBox of ItemZone
                    DWRectangle newRect = anchors.Rectangles.Rectangle[0];
                    // The rectangle is in screenshot coordinates and is made relative to the first
                    // face sample's client area. For example, a match at top 150, left 80 in a
                    // client area starting at top 100, left 20 gives top 50, left 60, with width
                    // and height unchanged.
                    Anchor currentAnchor = ModelProvider.CurrentConfiguration.GetAnchorByDef(anchors.AnchorDef.Guid);

                    //region of analyzed screenshot
                    DWRectangle clientArea = ModelProvider.CurrentConfiguration.GetFirstFaceSample().ClientArea;
                    //calculate anchor position relatively to area of analyzed image (i.e. screenshot)
                    DWRectangle relAnchorRect = new DWRectangle(newRect.Top - clientArea.Top, newRect.Left -
                                                clientArea.Left, newRect.Height, newRect.Width);
                    //update coordinated in element
                    currentAnchor.BoundingBox.SetValues(relAnchorRect);

                    //update AnchorDef
                    ElementDef anchorDefBase = ModelProvider.CurrentConfiguration.FindElementDef(anchors.AnchorDef.Guid);
                    // FindElementDef returns the base type; a definition of another kind is
                    // skipped.
                    AnchorDef currentAnchorDef = anchorDefBase as AnchorDef;
                    if (currentAnchorDef != null)
                    {
                        //set name the first time the anchor is found
                        if (!currentAnchorDef.IsNameChanged)
                        {
                            // Set before the rename, so only the first successful search names the
                            // anchor after its search string. EnsureUniqueName is called with
                            // false and returns the name that is stored.
                            currentAnchorDef.IsNameChanged = true;
                            currentAnchorDef.Name = ModelProvider.EnsureUniqueName(anchors.SearchString, false);
                        }

                        //get all zones, where the given anchor is referenced
                        IEnumerable<SourceZoneDef> zonesRelatedToAnchorDef = ModelProvider.CurrentConfiguration.GetAllZonesByAnchor(currentAnchorDef.Guid);

                        // Zones that refer to this anchor keep offsets from it; these are
                        // recalculated against the first face sample's image now that the anchor
                        // has moved.
                        foreach (SourceZoneDef szd in zonesRelatedToAnchorDef)
                        {
                            Zone z = ModelProvider.CurrentConfiguration.GetZoneByDefGuid(szd.Guid);
                            if (z != null)
                            {
                                //recalculate zone coordinates relatively to anchor
                                CommonHelper.CalculateZoneDeltas(z, ModelProvider.CurrentConfiguration.GetFirstFaceSample().Image, true);
                            }
                        }
                    }

                }
            }

            // Lists each group of anchors that share a search string as a localized line with the
            // names and the string, and shows all lines in one box.
            if (redundantAnchors.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (string searchString in redundantAnchors.Keys)
                {
                    string anchorNames = string.Empty;
                    List<Anchor> anchors = redundantAnchors[searchString];

                    foreach (Anchor anchor in anchors)
                    {
                        // Names are quoted and followed by ", ". The Remove call below drops the
                        // last separator, so anchors A and B give “A”, “B”.
                        anchorNames += ("“" + anchor.Definition.Name + "”, ");
                    }

                    anchorNames = anchorNames.Remove(anchorNames.Length - 2);

                    string errmsg = LangWrapper.GetFormattedString("Configurator_ErrorMessages_RedundantAnchors",
                                                                   anchorNames, searchString);
                    sb.AppendLine(errmsg);

                }
                EventService.Aggregator.GetEvent<ShowMessageBox>().Publish(new
                            ShowMessageBoxEventArgs(this, MessageType.Sytem, LangWrapper.GetString("Configurator_ErrorMessages_RedundantAnchors_MI"),
                            LangWrapper.GetFormattedString("Configurator_ErrorMessages_RedundantAnchors_SI", sb.ToString().Trim())));
            }

            // Reports how many matches each duplicated search string had, one line per string, in
            // a single warning box.
            if (duplicationAnchors.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (string key in duplicationAnchors.Keys)
                {
                    int value = duplicationAnchors[key];
                    string errmsg = LangWrapper.GetFormattedString("Configurator_ErrorMessages_MultipleAnchor",
                                                                   key, value);
                    sb.AppendLine(errmsg);

                }
                EventService.Aggregator.GetEvent<ShowMessageBox>().Publish(new
                            ShowMessageBoxEventArgs(this, MessageType.Warning, LangWrapper.GetString("Configurator_ErrorMessages_MultipleAnchorOccurrences_MI"),
                            LangWrapper.GetFormattedString("Configurator_ErrorMessages_MultipleAnchorOccurrences_SI", sb.ToString().Trim())));

            }
            // Not-found anchors are published after the message boxes, and only if there is at
            // least one.
            if (notFoundAnchors.Count > 0)
            {
                EventService.Aggregator.GetEvent<AnchorsNotFound>().Publish(new AnchorsNotFoundEventArgs(notFoundAnchors));
            }

            // The outside-screenshot check waits for a replaced screenshot's anchor results, so
            // elements placed relative to anchors are judged at their new positions. The flag is
            // cleared first, so later searches do not repeat the check.
            if (screenshotWasReplaced)
            {
                screenshotWasReplaced = false;
                List<Element> elementsOutsideScreenshot = ModelProvider.GetElementsOutsideScreenshot();
                if (elementsOutsideScreenshot.Count > 0)
                {
                    EventService.Aggregator.GetEvent<ElementsOutsideScreenshot>().Publish(new ElementsOutsideScreenshotEventArgs(elementsOutsideScreenshot));
                }
            }
        }

        /// <summary>
        /// Forwards the executor's ping timeout with the mediator as sender; without subscribers
        /// the event is ignored.
        /// </summary>
        private void Executor_PingTimeoutExpired(object sender, PingTimeoutExpiredEventArgs e)
        {
            if (PingTimeoutExpired != null)
            {
                PingTimeoutExpired(this, e);
            }
        }

        /// <summary>
        /// Later messages use the wrapper from the event.
        /// </summary>
        public void OnLanguageChanged(LanguageStringsChangedEventArgs e)
        {
            LangWrapper = e.LanguageWrapper;
        }


        /// <summary>
        /// Only item and list zone nodes are handled. The node view model's key is cast to the zone
        /// GUID, the zone is re-recognized with its current definition, and the configuration is
        /// marked unsaved.
        /// </summary>
        public void OnNodeLayoutChanged(NodeLayoutChangedEventArgs e)
        {
            if (e.NodeType == typeof(ItemZone) ||
                e.NodeType == typeof(ListZone))
            {
                Zone currentZone = ModelProvider.CurrentConfiguration.GetZone((Guid)e.NodeVM.Key);
                ZoneDef currentDef = ModelProvider.CurrentConfiguration.FindElementDef(currentZone.DefGuid) as ZoneDef;
                RecognizeText(currentZone, currentDef, false, null);

                ModelProvider.FireIsSaved(false);
            }
        }

        /// <summary>
        /// Sends the canvas point where a node is being created, so the executor can detect a zone
        /// around it. The original event args go along so the executor can answer that request.
        /// </summary>
        public void OnFindZone(FindZoneEventArgs e)
        {
            ExchangeType exResult = PrepareExchangeType();
            DWPoint point = new DWPoint() { X = e.CreateNodeEventArgs.CanvasLeft, Y = e.CreateNodeEventArgs.CanvasTop };
            exResult.Points.Add(point);
            Executor.FindZone(exResult, e);
        }

        /// <summary>
        /// Tells the executor the deleted configuration's ID has changed.
        /// </summary>
        public void OnSmartConnectConfigurationDeleted(SmartConnectDeletingEventArgs e)
        {
            Executor.ConfigurationChanged(e.ConfigID);
        }

        public void OnSaveConfigurationFinished(SaveConfigurationFinishedEventArgs e)
        {
        }

        /// <summary>
        /// Removes the connection from the model first and then rewraps the connections, so the
        /// wrapper reflects the deletion.
        /// </summary>
        public void OnDeleteConnection(DeleteConnectionEventArgs e)
        {
            ModelProvider.DeleteConnection(e.ConnectionToDelete.Guid);
            e.FieldWrapper.WrapConnections();
        }

        /// <summary>
        /// The element's definition is passed as an AnchorDef to the definition-based search, which
        /// finds the anchor by its GUID.
        /// </summary>
        public void OnLocateElementRequest(ElementEventArgs e)
        {
            LocateElement(e.Definition as AnchorDef, false);
        }

        /// <summary>
        /// A full pass runs only when the new face sample has non-empty image data; a missing or
        /// empty image is ignored.
        /// </summary>
        public void OnScreenshotChanged(ScreenshotChangedEventArgs e)
        {
            FaceSample sample = e.NewFaceSample;
            if (sample != null && sample.Image != null && sample.Image.Data != null && sample.Image.Data.Length > 0)
            {
                this.RecognizeAndLocateAllElements();
            }
        }

        public void OnConfigurationChanged(ConfigurationChangedEventArgs e)
        {
        }

        /// <summary>
        /// Tells the executor about the changed configuration by its header GUID.
        /// </summary>
        public void OnAlertConfigurationChanged(ConfigurationChangedEventArgs e)
        {
            Executor.ConfigurationChanged(e.Configuration.Header.Guid);
        }

        /// <summary>
        /// Sends one search request for all anchors and one recognition request for all zones, each
        /// only if there is something to send.
        /// </summary>
        private void RecognizeAndLocateAllElements()
        {
            IEnumerable<Anchor> anchors = ModelProvider.CurrentConfiguration.GetAllAnchors();
            int anchorsCount = anchors.Count();
            if (anchorsCount > 0)
            {
                LocateElements(anchors);
            }

            IEnumerable<Zone> zones = ModelProvider.CurrentConfiguration.GetAllZones();
            int zonesCount = zones.Count();
            if (zonesCount > 0)
            {
                RecognizeText(zones);
            }

            // With no anchors no search result will follow, so the outside-screenshot check runs
            // now. Otherwise it is left to Executor_AnchorFound through the flag.
            if (anchorsCount == 0)
            {
                List<Element> elementsOutsideScreenshot = ModelProvider.GetElementsOutsideScreenshot();
                if (elementsOutsideScreenshot.Count > 0)
                {
                    EventService.Aggregator.GetEvent<ElementsOutsideScreenshot>().Publish(new ElementsOutsideScreenshotEventArgs(elementsOutsideScreenshot));
                }
            }
            else
            {
                //at least one anchor is present
                screenshotWasReplaced = true;
            }
        }


        /// <summary>
        /// Marks the reported element as finished and failed. Anchor zones are resolved with
        /// GetAnchor and plain zones with GetZone; with no configuration or no matching element
        /// nothing is published.
        /// </summary>
        public void OnZoneRecognitionFailed(ZoneRecognitionFailedEventArgs e)
        {
            SmartConnectConfiguration currentConfiguration = ModelProvider.CurrentConfiguration;

            if (currentConfiguration != null)
            {
                if (e.IsAnchorZone)
                {
                    Anchor anchor = currentConfiguration.GetAnchor(e.ZoneGuid);

                    if (anchor != null)
                    {
                        EventService.Aggregator.GetEvent<ElementProcessingFinished>().Publish(new ElementProcessingFinishedEventArgs(anchor, false, e.ErrorMessage));
                    }
                }
                else
                {
                    Zone zone = currentConfiguration.GetZone(e.ZoneGuid);

                    if (zone != null)
                    {
                        EventService.Aggregator.GetEvent<ElementProcessingFinished>().Publish(new ElementProcessingFinishedEventArgs(zone, false, e.ErrorMessage));
                    }
                }
            }
        }

        /// <summary>
        /// Zones created during element registration are skipped here. RecognizeAllElements,
        /// published from OnElementViewsRegistered, recognizes every zone in one request.
        /// </summary>
        public void OnZoneCreated(ZoneCreatedEventArgs e)
        {
            if (!(e.CreatedDuringElementsRegistration))
            {
                Zone currentZone = ModelProvider.CurrentConfiguration.GetZone(e.NewZoneGuid);
                if (currentZone != null)
                {
                    RecognizeText(currentZone, currentZone.Definition as ZoneDef, true, null);
                }
            }
        }

        /// <summary>
        /// A newly drawn anchor has its rectangle read through a temporary zone, with a search for
        /// the anchor in the same request, so its search string and then its position can be set
        /// from the results.
        /// </summary>
        public void OnAnchorCreated(AnchorCreatedEventArgs e)
        {
            if (!(e.CreatedDuringElementsRegistration))
            {
                Anchor currentAnchor = ModelProvider.CurrentConfiguration.GetAnchor(e.NewAnchorGuid);
                // Both the anchor and its typed definition must exist before anything is sent.
                AnchorDef currentDef = currentAnchor != null ? currentAnchor.DefinitionCasted : null;

                if ((currentAnchor != null) && (currentDef != null))
                {
                    // Like ModelProvider_AnchorAdded, but the recognition technology comes from
                    // the anchor's own definition, not from the provider default.
                    ItemZoneDef defOfAnchorZone = new ItemZoneDef()
                    {
                        Guid = currentDef.Guid,
                        RecognitionTechnology = currentDef.RecognitionTechnology,
                        AnchorType = AnchorType.Static
                    };
                    ItemZone anchorZone = new ItemZone
                    {
                        Guid = currentAnchor.Guid,
                        DefGuid = defOfAnchorZone.Guid,
                        BoundingBox = currentAnchor.BoundingBox
                    };

                    RecognizeText(anchorZone, defOfAnchorZone, true, currentAnchor);

                }
            }
        }

        /// <summary>
        /// Publishing instead of calling directly lets other subscribers react too; this class's
        /// own handler runs the full pass.
        /// </summary>
        public void OnElementViewsRegistered(ElementViewsRegisteredEventArgs e)
        {
            EventService.Aggregator.GetEvent<RecognizeAllElements>().Publish(new RecognizeAllElementsEventArgs());
        }

        /// <summary>
        /// Marks the anchor as finished and failed with the reported message when it still exists.
        /// </summary>
        public void OnFindAnchorFailed(FindAnchorFailedEventArgs e)
        {
            Anchor currentAnchor = ModelProvider.CurrentConfiguration.GetAnchor(e.AnchorGuid);

            if (currentAnchor != null)
            {
                EventService.Aggregator.GetEvent<ElementProcessingFinished>().Publish(new ElementProcessingFinishedEventArgs(currentAnchor, false, e.ErrorMessage));
            }
        }

        public void OnConnectionCreated(ConnectionCreatedEventArgs e)
        {
        }

        public void OnRecognizeAllElements(RecognizeAllElementsEventArgs e)
        {
            RecognizeAndLocateAllElements();
        }

        /// <summary>
        /// Builds the request skeleton: the configuration header GUID, the screenshot image and
        /// textshot (both identified by the image GUID), and an empty anchor collection. The nested
        /// initializers set members of the Image and Textshot objects the new ExchangeType already
        /// holds instead of creating new ones.
        /// </summary>
        private ExchangeType PrepareExchangeType()
        {
            ExchangeType exType = new ExchangeType()
            {
                Id = ModelProvider.CurrentConfiguration.Header.Guid,
                Image =
                    {
                        Id = ModelProvider.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Guid,
                        ImageData = ModelProvider.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Data
                    },
                Textshot =
                    {
                        Id = ModelProvider.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Guid,
                        TextShot = ModelProvider.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Textshot
                    },
                Anchors = new System.Collections.ObjectModel.ObservableCollection<AnchorSearchRequestType>()
            };
            return exType;
        }

        /// <summary>
        /// Sends one zone for recognition. When forAnchor is given, a search for that anchor goes
        /// in the same request and the processing indicator is shown on the anchor, not on the
        /// zone.
        /// </summary>
        private void RecognizeText(Zone zone, ZoneDef zoneDef, bool isNew, Anchor forAnchor)
        {
            // The zone is placed in the current screenshot's client area before its absolute top
            // and left are read below.
            zone.RelativeContainer = ModelProvider.CurrentConfiguration.GetFirstFaceSample().ClientArea;
            ExchangeType ex = PrepareExchangeType();

            ExchangeZoneType zoneToRecognize = new ExchangeZoneType
                                                   {
                                                       Zone = zone,
                                                       ZoneDef = zoneDef,
                                                       AbsolutePosition = new DWRectangle()
                                                                              {
                                                                                  Top = zone.AbsoluteTop,
                                                                                  Left = zone.AbsoluteLeft,
                                                                                  Width = zone.BoundingBox.Width,
                                                                                  Height = zone.BoundingBox.Height
                                                                              }
                                                   };

            ex.Regions.Add(zoneToRecognize);
            if (forAnchor != null)
            {
                //a zone with an anchor has been configured
                //include anchor search to sendToBufferCommand and postpone 
                //OCR process (OCR will be started as anchor is found) because autodeltas calculation is required
                ex.Anchors.Add(new AnchorSearchRequestType() { Anchor = forAnchor });
                EventService.Aggregator.GetEvent<ElementProcessingStarted>().
                    Publish(new ElementProcessingStartedEventArgs(forAnchor));
            }
            else
            {
                EventService.Aggregator.GetEvent<ElementProcessingStarted>().
                    Publish(new ElementProcessingStartedEventArgs(zone));
            }

            // isNew is passed through unchanged; callers set it for newly created zones and
            // anchors.
            Executor.RecognizeText(ex, isNew);
        }

        /// <summary>
        /// Batches every zone into one request and marks each as processing. The zones' containers
        /// are not reset here, and isNew is always false.
        /// </summary>
        private void RecognizeText(IEnumerable<Zone> zones)
        {
            ExchangeType ex = PrepareExchangeType();
            foreach (Zone z in zones)
            {
                ex.Regions.Add(
                    new ExchangeZoneType()
                    {
                        Zone = z,
                        ZoneDef = z.Definition as ZoneDef,
                        AbsolutePosition = new DWRectangle()
                        {
                            Top = z.AbsoluteTop,
                            Left = z.AbsoluteLeft,
                            Height = z.BoundingBox.Height,
                            Width = z.BoundingBox.Width
                        }
                    });

                EventService.Aggregator.GetEvent<ElementProcessingStarted>().
                    Publish(new ElementProcessingStartedEventArgs(z));
            }

            Executor.RecognizeText(ex, false);
        }

        /// <summary>
        /// Resolves the anchor from its definition GUID. If no anchor uses that definition, the
        /// Anchor overload sends nothing.
        /// </summary>
        private void LocateElement(AnchorDef anchorDef, bool isNew)
        {
            Anchor forAnchor = ModelProvider.CurrentConfiguration.GetAnchorByDef(anchorDef.Guid);

            LocateElement(forAnchor, isNew);
        }

        /// <summary>
        /// Batches a search for every anchor that has a typed definition into one request. Anchors
        /// without one are skipped and not marked as processing.
        /// </summary>
        private void LocateElements(IEnumerable<Anchor> anchors)
        {
            ExchangeType ex = PrepareExchangeType();

            foreach(Anchor a in anchors)
            {
                if (a.DefinitionCasted != null)
                {
                    // Each request starts with an empty rectangle collection, which the executor
                    // fills with the matches that Executor_AnchorFound reads.
                    AnchorSearchRequestType anchorsearchReq = new AnchorSearchRequestType()
                    {
                        AnchorDef = a.DefinitionCasted,
                        SearchString = a.DefinitionCasted.SearchString,
                        Anchor = a,
                        Rectangles = new ExchangeRectanglesType
                        {
                            Rectangle = new System.Collections.ObjectModel.ObservableCollection<DWRectangle>()
                        }
                    };
                    ex.Anchors.Add(anchorsearchReq);

                    EventService.Aggregator.GetEvent<ElementProcessingStarted>().
                        Publish(new ElementProcessingStartedEventArgs(a));
                }
            }
            Executor.LocateElement(ex, false);
        }
        
        /// <summary>
        /// Sends a search for a single anchor, using its definition's current search string.
        /// Nothing is sent for a null anchor or one without a typed definition.
        /// </summary>
        private void LocateElement(Anchor anchor, bool isNew)
        {
            if (anchor != null && anchor.DefinitionCasted != null)
            {
                AnchorDef anchorDef = anchor.DefinitionCasted;
                ExchangeType ex = PrepareExchangeType();
                AnchorSearchRequestType anchorsearchReq = new AnchorSearchRequestType()
                {
                    AnchorDef = anchorDef,
                    SearchString = anchorDef.SearchString,
                    Anchor = anchor,
                    Rectangles = new ExchangeRectanglesType
                    {
                        Rectangle = new System.Collections.ObjectModel.ObservableCollection<DWRectangle>()
                    }
                };
                ex.Anchors.Add(anchorsearchReq);

                EventService.Aggregator.GetEvent<ElementProcessingStarted>().
                    Publish(new ElementProcessingStartedEventArgs(anchor));

                Executor.LocateElement(ex, isNew);
            }
        }
    }
}
