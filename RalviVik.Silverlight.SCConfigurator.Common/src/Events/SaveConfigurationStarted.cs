/*
 * Prism aggregator event publishing a save's configuration, start time and Tag object.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class SaveConfigurationStarted : CompositePresentationEvent<SaveConfigurationStartedEventArgs> { }
}
