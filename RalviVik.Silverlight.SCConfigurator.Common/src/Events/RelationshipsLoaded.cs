/*
 * Prism aggregator event publishing loaded relationships with their configuration id and finish
 * time.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class RelationshipsLoaded : CompositePresentationEvent<RelationshipsLoadedEventArgs> { }
}
