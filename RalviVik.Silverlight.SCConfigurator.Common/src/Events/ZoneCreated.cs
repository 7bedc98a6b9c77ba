/*
 * Prism aggregator event whose payload is a ZoneCreatedEventArgs instance.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class ZoneCreated : CompositePresentationEvent<ZoneCreatedEventArgs>
    { }
}
