/*
 * Returns only plain text for a window. Each GetTextShot call builds a new ScreenScraperClient for
 * the root handle with the stored options and puts its native content string in PlainText, leaving
 * Textshot unset.
 */
using System;
using RalviVik.Desktop.SmartConnect.Grabber.Utils;

namespace RalviVik.Desktop.SmartConnect.Grabber
{
    public class ScreenScrapperNativeTextOnlyGrabber : IGrabber
    {
        ValueCollection options;

        public ScreenScrapperNativeTextOnlyGrabber(ValueCollection optionsCollection)
        {
            options = optionsCollection;
        }

        /// <summary>
        /// Passes null options on to every client it creates.
        /// </summary>
        public ScreenScrapperNativeTextOnlyGrabber()
            :this(null)
        { }

        public TextshotResult GetTextShot(IntPtr hWndRoot)
        {
            var core = new ScreenScraperClient(hWndRoot, options);

            var textshotResult = new TextshotResult();
            textshotResult.PlainText = core.GetNativeContentString();

            return textshotResult;
        }
    }
}
