/*
 * Prism aggregator event whose payload is SmartConnectDeletingEventArgs, carrying only the
 * configuration Guid.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class SmartConnectConfigurationDeleted : CompositePresentationEvent<SmartConnectDeletingEventArgs>
    { }
}
