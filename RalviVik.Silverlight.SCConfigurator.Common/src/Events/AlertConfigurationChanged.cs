/*
 * Prism aggregator event carrying ConfigurationChangedEventArgs, the same payload type as
 * ConfigurationChanged.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class AlertConfigurationChanged : CompositePresentationEvent<ConfigurationChangedEventArgs> { }
}
