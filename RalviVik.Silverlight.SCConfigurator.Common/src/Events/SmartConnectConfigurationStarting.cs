/*
 * Prism aggregator event publishing the SmartConnectType and start time when a configuration
 * starts.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class SmartConnectConfigurationStarting : CompositePresentationEvent<SmartConnectConfigurationStartingEventArgs>
    { }
}
