/*
 * Prism aggregator event publishing only the time a role header load started.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class RoleHeadersLoading : CompositePresentationEvent<RoleHeadersLoadingEventArgs> { }
}
