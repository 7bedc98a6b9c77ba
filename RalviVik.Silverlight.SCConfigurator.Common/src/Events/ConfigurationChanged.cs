/*
 * Prism aggregator event carrying ConfigurationChangedEventArgs, the same payload type
 * AlertConfigurationChanged uses.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class ConfigurationChanged : CompositePresentationEvent<ConfigurationChangedEventArgs>
    {
    }
}
