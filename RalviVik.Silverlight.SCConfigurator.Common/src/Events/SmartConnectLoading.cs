/*
 * Prism aggregator event publishing the Guid and start time of a configuration load.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class SmartConnectLoading : CompositePresentationEvent<SmartConnectLoadingEventArgs>
    { }
}
