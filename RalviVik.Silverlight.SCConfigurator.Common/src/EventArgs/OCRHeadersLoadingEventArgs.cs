/*
 * Carries only the time at which OCR header loading started.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;

    public class OCRHeadersLoadingEventArgs
    {
        public DateTime LoadingStartedTime { get; set; }
    }
}
