/*
 * Start and end payloads for loading a screenshot: the start holds the start time and an
 * IsClipboardOnly flag, the end the resulting FaceSample, finish time and ExtractionEngine.
 */
using System;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    public class ScreenshotLoadingEventArgs
    {
        public DateTime LoadingStartTime { get; set; }

        public bool IsClipboardOnly { get; set; }
    }

    public class ScreenshotLoadedEventArgs
    {
        public FaceSample ScreenshotFaceSample { get; set; }

        public DateTime LoadingFinishTime { get; set; }

        public ExtractionEngine ExtractionEngine { get; set; }
    }
}
