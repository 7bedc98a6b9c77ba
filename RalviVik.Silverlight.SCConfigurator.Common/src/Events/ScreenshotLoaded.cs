/*
 * Prism aggregator event publishing the loaded FaceSample, ExtractionEngine and finish time.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class ScreenshotLoaded : CompositePresentationEvent<ScreenshotLoadedEventArgs> { }
}
