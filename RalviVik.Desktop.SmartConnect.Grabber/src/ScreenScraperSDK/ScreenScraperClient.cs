/*
 * Captures the text of one window through the UI scraping library and turns it into a Textshot
 * whose string boxes are placed relative to the window's top-left corner. The constructor builds
 * the scrape options from a string dictionary through ScreenScraperOptionsFactory and records the
 * window rectangle once, clamping a negative left or top to zero. GetTextshot builds a library
 * node for a window handle, scrapes it and passes the result to CreateScreenshot, which cleans
 * each text and shifts its rectangle by the stored corner. Because the rectangle is read only in
 * the constructor, a window moved after construction is offset from its old position.
 */
using RalviVik.Desktop.Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WindowsApi;
using UiPath;

using IntPtr = System.IntPtr;

namespace RalviVik.Desktop.SmartConnect.Grabber.ScreenScraperSDK
{
    public class ScreenScraperClient
    {
        private static ILogger logger = Logger.GetLogger(typeof(ScreenScraperClient));

        /// <summary>
        /// Built once per client from the caller's dictionary and reused for every scrape made
        /// through this instance.
        /// </summary>
        private readonly UiScrapeOptions uiScrapeOptions;

        private readonly ScreenScraperOptionsFactory optionFactory = new ScreenScraperOptionsFactory();

        private readonly IntPtr hWnd;

        /// <summary>
        /// Screen rectangle of the window at construction time, with left and top never below zero;
        /// CreateScreenshot subtracts its corner from every text rectangle.
        /// </summary>
        private RalviVik.WindowsApi.RECT rootRect;

        public ScreenScraperClient(IntPtr hWnd, Dictionary<string, string> options)
        {
            this.hWnd = hWnd;
            this.uiScrapeOptions = ScreenScraperOptionsFactory.Create(options);

            // ScreenScraper supports only UiApplication or UiWindow 
            // handling negative window corrdinates is missing for UiApplication
            UserAPI.GetWindowRect(hWnd, out this.rootRect);

            // Clamping example: a window at left -8 is stored with left 0, so text at screen x 100
            // becomes Left 100, and ScreenScrapperNativeGrabber later adds the missing 8.
            if (this.rootRect.left < 0)
                this.rootRect.left = 0;

            if (this.rootRect.top < 0)
                this.rootRect.top = 0;
        }

        public Textshot GetTextshot()
        {
            var textshot = new Textshot { StringBoxes = new ObservableCollection<StringBox>() };

            // Process information is read only for the log line below.
            ProcessInformation processInfo = AppIdentifier.GetProcessInfo(this.hWnd);
            logger.Info(
                         "Get Textshot of the application '{0}' (Window title: '{1}', hWnd: '{2:X}')",
                         processInfo.ApplicationDescription,
                         processInfo.ApplicationMainWindowTitle,
                         this.hWnd);

            
            IntPtr hwd;
            // The handle that is scraped is the one written to hwd by IsIE9OrNewer, not this.hWnd,
            // and the returned flag is not used here.
            AppIdentifier.IsIE9OrNewer(hWnd, out hwd);

            try
            {
                var node = GetUiNodeFromWindowHandle(hwd);
                var textInfo = node.Scrape(this.uiScrapeOptions);
                // An empty or missing scrape result still yields an empty Textshot rather than an
                // exception.
                textshot = this.CreateScreenshot(textInfo);
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
                // A bare throw rethrows the caught exception with its original stack trace after
                // only its message is logged.
                throw;
            }

            return textshot;
        }

        private Textshot CreateScreenshot(UiScrapeResult scrapeResult)
        {
            var textshot = new Textshot { StringBoxes = new ObservableCollection<StringBox>() };

            // A null result or a null textInfo gives an empty Textshot plus a warning, so callers
            // always receive a non-null collection.
            if (scrapeResult != null)
            {
                if (scrapeResult.textInfo != null)
                {
                    // textInfo is cast to object[] and each element to UiTextInfo; an element of
                    // another type throws InvalidCastException, which GetTextshot logs and
                    // rethrows.
                    foreach (UiTextInfo ti in (object[])scrapeResult.textInfo)
                    {
                        // Character widths are computed from the cleaned text so that they line up
                        // with Text.
                        var textInCell = GrabbingTools.RemoveControlCharacters(ti.text);

                        // Width and height are kept; only the corner is translated, e.g. a
                        // rectangle at left 350 in a window stored at left 300 gets Left 50.
                        textshot.StringBoxes.Add(new StringBox
                        {
                            BoundingBox = new DWRectangle
                            {
                                Height = ti.rectangle.height,
                                Left = ti.rectangle.left - this.rootRect.left,
                                Top = ti.rectangle.top - this.rootRect.top,
                                Width = ti.rectangle.width
                            },
                            CharacterWidths = GrabbingTools.GetLetterWidth(textInCell),
                            Text = textInCell
                        });
                    }
                }
                else
                {
                    logger.Warning("Scrape result does not contain TextInfo.");
                }
            }
            else
            {
                logger.Warning("Scrape result is null!");
            }

            return textshot;
        }

        /// <summary>
        /// This method creates UiNode based on window handle
        /// </summary>
        /// <param name="hwnd">Window handle</param>
        /// <returns>UiNode</returns>
        private static UiNode GetUiNodeFromWindowHandle(IntPtr hwnd)
        {
            var window = UiFactory.Instance.NewUiWindow();
            // The explicit IntPtr-to-int conversion throws OverflowException in a 64-bit process
            // if the handle value exceeds the int range.
            window.hWnd = (int)hwnd;

            var node = UiFactory.Instance.NewUiNode();
            // The node is bound to the window here and is scraped afterwards by GetTextshot.
            node.FromWindow(window);

            return node;
        }
    }
}
