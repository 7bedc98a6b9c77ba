using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Contract.Grabber;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WindowsApi.Utils;

namespace RalviVik.Desktop.Plugins.SmartConnect.Grabber
{
    /// <summary>
    /// Reads the zones of a configuration from one window: zones tied to a custom anchor are moved by
    /// the anchor's found position, native zones are read from the textshot, the others by OCR of the
    /// screenshot. Both shots are taken once, on first use.
    /// </summary>
    public class ContentGrabber : IContentGrabber
    {
        private static readonly ILogger logger = Logger.GetLogger(typeof(ContentGrabber));
        private readonly IOCRFacade ocrFacade;

        public ContentGrabber(IOCRFacade ocrFacade, IntPtr hWnd, Func<IntPtr, Textshot> textshot, Func<IntPtr, byte[]> screenshot)
        {
            this.ocrFacade = ocrFacade;
            TextshotHolder = new ShotHolder<Textshot>(() => textshot(hWnd));
            ScreenshotHolder = new ShotHolder<byte[]>(() => screenshot(hWnd));
            WindowInformation = WindowInformation.Create(hWnd);
            // Anchor positions are cached for the lifetime of this grabber, so later Run calls
            // reuse positions found earlier.
            CustomAnchorToPosition = new Dictionary<Guid, Point>();
            ExecutionMessages = new List<ExecutionMessageType>();
        }

        public ShotHolder<Textshot> TextshotHolder { get; private set; }

        public ShotHolder<byte[]> ScreenshotHolder { get; private set; }

        public WindowInformation WindowInformation { get; private set; }

        public Dictionary<Guid, Point> CustomAnchorToPosition { get; private set; }

        public List<ExecutionMessageType> ExecutionMessages { get; private set; }

        public IEnumerable<ContentGrabberResult> Run(List<AnchorDef> anchorDefs, List<KeyValuePair<SourceZoneDef, Zone>> zones)
        {
            var results = new List<ContentGrabberResult>();
            var ocrZones = new List<GrabberZoneInfo>();
            foreach (var pair in zones)
            {
                DWRectangle rect = pair.Value.BoundingBox;
                if (pair.Key.AnchorType == AnchorType.Custom)
                {
                    // An AnchorDefGuid with no matching AnchorDef yields null here without any
                    // anchor message, so only the zone is reported.
                    Point? anchor = FindCustomAnchor(anchorDefs.FirstOrDefault(a => a.Guid == pair.Key.AnchorDefGuid));
                    if (anchor == null)
                    {
                        // The zone is reported without text and is read neither natively nor by
                        // OCR.
                        results.Add(new ContentGrabberResult { ZoneDef = pair.Key, BoundingBox = rect, Message = Message(ObjectKind.Zone, pair.Value.Guid, pair.Key.Name, "AnchorNotFound") });
                        continue;
                    }
                    // Zone boxes are relative to the anchor's top-left corner. An anchor at
                    // (100,40) and a zone at (10,5) give (110,45), with the size unchanged.
                    rect = new DWRectangle { Left = anchor.Value.X + rect.Left, Top = anchor.Value.Y + rect.Top, Width = rect.Width, Height = rect.Height };
                }

                if (pair.Key.RecognitionTechnology == RecognitionTechnology.Native)
                {
                    results.Add(new ContentGrabberResult { ZoneDef = pair.Key, BoundingBox = rect, Text = TextshotHolder.Shot.GetContentOfTextshotZone(rect) });
                }
                else
                {
                    ocrZones.Add(new GrabberZoneInfo(pair.Key, pair.Value, rect));
                }
            }

            // The screenshot is decoded only when some zone needs OCR.
            if (ocrZones.Count > 0)
            {
                using (var bmp = new Bitmap(new MemoryStream(ScreenshotHolder.Shot)))
                {
                    results.AddRange(ocrFacade.ExtractRegionsWithOcr(bmp, ocrZones).ToList());
                }
            }
            // OCR results come after all native and anchor-failure results, so the order differs
            // from the order of the zones.
            return results;
        }

        /// <summary>
        /// The top-left corner of the anchor's occurrence (OccurrenceIndex, counted from 0), remembered
        /// per anchor; null with a message when it is not found.
        /// </summary>
        private Point? FindCustomAnchor(AnchorDef anchorDef)
        {
            if (anchorDef == null)
            {
                return null;
            }
            Point position;
            if (CustomAnchorToPosition.TryGetValue(anchorDef.Guid, out position))
            {
                return position;
            }
            var rectangles = anchorDef.RecognitionTechnology == RecognitionTechnology.Native
                ? DetectAnchorNatively(TextshotHolder.Shot, anchorDef, ExecutionMessages)
                : DetectAnchorByOCR(ScreenshotHolder.Shot, anchorDef, ocrFacade, ExecutionMessages);
            // OccurrenceIndex counts from 0, so 2 takes the third rectangle. An index past the end
            // gives null.
            var found = rectangles.Skip((int)anchorDef.OccurrenceIndex).FirstOrDefault();
            if (found == null)
            {
                ExecutionMessages.Add(Message(ObjectKind.Anchor, anchorDef.Guid, anchorDef.Name, "AnchorNotFound"));
                return null;
            }
            // The position is truncated to whole pixels.
            position = new Point((int)found.Left, (int)found.Top);
            // Only found positions are cached. A missing anchor is searched again, with a new
            // message, for every zone that uses it.
            CustomAnchorToPosition[anchorDef.Guid] = position;
            return position;
        }

        public static List<DWRectangle> DetectAnchorNatively(Textshot textshot, AnchorDef anchorDef, List<ExecutionMessageType> messages)
        {
            return AnchorFinderUtilities.DetectAnchorFromCharacterBoxes(anchorDef, textshot.TextShotPhrasesToLetters().ToList());
        }

        public static List<DWRectangle> DetectAnchorByOCR(byte[] image, AnchorDef anchorDef, IOCRFacade ocrFacade, List<ExecutionMessageType> messages)
        {
            try
            {
                // On failure the error is logged and reported as an anchor message. The empty list
                // then also makes FindCustomAnchor add AnchorNotFound.
                return AnchorFinderUtilities.DetectAnchorFromCharacterBoxes(anchorDef, ocrFacade.RegognizeCharacterBoxesFromImage(image, anchorDef.OCRSettingsGuid).ToList());
            }
            catch (Exception ex)
            {
                logger.Error("Anchor recognition failed.", ex);
                messages.Add(new ExecutionMessageType
                {
                    ObjectIdentifier = anchorDef.Guid.ToString(),
                    ElementName = anchorDef.Name,
                    ObjectKind = ObjectKind.Anchor,
                    Severity = MessageSeverityType.Error,
                    Text = new System.Collections.ObjectModel.ObservableCollection<string> { ex.Message }
                });
                return new List<DWRectangle>();
            }
        }

        private static ExecutionMessageType Message(ObjectKind kind, Guid guid, string name, string textId)
        {
            return new ExecutionMessageType
            {
                ObjectIdentifier = guid.ToString(),
                ElementName = name,
                ObjectKind = kind,
                Severity = MessageSeverityType.Error,
                Text = ApplicationHolder.LocalizationFacade.GetTranslationCollection(textId)
            };
        }
    }
}
