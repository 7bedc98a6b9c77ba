/*
 * Prism aggregator event publishing the started SmartConnect configuration together with its
 * finish time.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class SmartConnectConfigurationStarted : CompositePresentationEvent<SmartConnectConfigurationStartedEventArgs>
    { }
}
