/*
 * Prism aggregator event publishing the loaded SmartConnect header collection and its finish time.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class SmartConnectHeadersLoaded : CompositePresentationEvent<SmartConnectHeadersLoadedEventArgs>
    { }
}
