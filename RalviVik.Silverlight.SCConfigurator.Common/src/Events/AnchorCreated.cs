/*
 * Prism aggregator event that publishes an AnchorCreatedEventArgs payload to its subscribers.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class AnchorCreated : CompositePresentationEvent<AnchorCreatedEventArgs>
    { }
}
