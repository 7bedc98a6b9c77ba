/*
 * Prism aggregator event publishing the saved configuration, the finish time and the Error of a
 * save.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class SaveConfigurationFinished : CompositePresentationEvent<SaveConfigurationFinishedEventArgs> { }
}
