using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using RalviVik.Desktop.Plugins.SmartConnect.Contract.Grabber;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.Desktop.SmartConnect.Grabber.ScreenScraperSDK;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.SmartConnect.Grabber
{
    /// <summary>
    /// Picks the grabber for an extraction engine: the screen-scraper SDK for its engines, OCR of the
    /// window image for the OCR engines when an OCR facade is given, else the native TextGRAB grabber.
    /// </summary>
    public class NativeGrabberFactory
    {
        /// <summary>
        /// The factory keeps no state, so this one instance serves every caller.
        /// </summary>
        public static readonly NativeGrabberFactory Default = new NativeGrabberFactory();

        public IGrabber Create(ExtractionEngine engine, Func<Bitmap> screenshot, Dictionary<string, string> scrapeOptions = null, IOCRFacade ocrFacade = null)
        {
            switch (engine)
            {
                case ExtractionEngine.ScreenScraperSDKNative:
                case ExtractionEngine.ScreenScraperSDKAutomatic:
                case ExtractionEngine.ScreenScraperSDKFullText:
                case ExtractionEngine.ScreenScraperSDKTextOnlyEngine:
                    return new ScreenScrapperNativeGrabber(scrapeOptions);
                case ExtractionEngine.WindowsOcr:
                case ExtractionEngine.WindowsDocumentIntelligence:
                case ExtractionEngine.OCRService:
                case ExtractionEngine.OCRServiceUseRalvivikCorrectionEngine:
                    // With no OCR facade the OCR engines fall through to the native grabber, like
                    // any engine not listed.
                    if (ocrFacade != null)
                    {
                        return new OcrGrabber(screenshot, ocrFacade);
                    }
                    break;
            }
            // Reached for every unlisted engine and for OCR engines without a facade.
            return new NativeGrabber();
        }

        /// <summary>
        /// Reads the words of the window image through the OCR facade.
        /// </summary>
        private class OcrGrabber : IGrabber
        {
            private readonly Func<Bitmap> screenshot;
            private readonly IOCRFacade ocrFacade;

            /// <summary>
            /// The delegate is stored and called on each GetTextShot, not here, so every text shot
            /// takes its own image.
            /// </summary>
            public OcrGrabber(Func<Bitmap> screenshot, IOCRFacade ocrFacade)
            {
                this.screenshot = screenshot;
                this.ocrFacade = ocrFacade;
            }

            public TextshotResult GetTextShot(IntPtr hWndRoot)
            {
                byte[] png;
                using (var ms = new MemoryStream())
                {
                    // The facade takes encoded bytes; PNG keeps the image lossless.
                    screenshot().Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    png = ms.ToArray();
                }
                var words = ocrFacade.RegognizeWordsFromImage(png, Guid.Empty);
                foreach (var word in words)
                {
                    // The widths are filled from the word text alone and replace whatever the
                    // facade returned.
                    word.CharacterWidths = GrabbingTools.GetLetterWidth(word.Text);
                }
                // Words are joined with single spaces, so line breaks are lost: "Total" and
                // "12.50" on two lines give "Total 12.50".
                return new TextshotResult
                {
                    Textshot = new Textshot { StringBoxes = words.ToObservableCollection() },
                    PlainText = string.Join(" ", words.Select(w => w.Text))
                };
            }
        }
    }
}
