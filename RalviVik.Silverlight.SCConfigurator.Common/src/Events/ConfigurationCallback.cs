/*
 * Prism aggregator event whose subscribers receive a ConfigurationCallbackEventArgs payload when
 * it is published.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class ConfigurationCallback : CompositePresentationEvent<ConfigurationCallbackEventArgs>
    {
    }
}
