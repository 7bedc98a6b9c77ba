/*
 * Prism aggregator event publishing a screenshot load's start time and clipboard-only flag.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class ScreenshotLoading : CompositePresentationEvent<ScreenshotLoadingEventArgs> { }
}
