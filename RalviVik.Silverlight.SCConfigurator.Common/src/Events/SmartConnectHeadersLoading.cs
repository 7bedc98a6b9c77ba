/*
 * Prism aggregator event publishing only the start time of a SmartConnect header load.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class SmartConnectHeadersLoading : CompositePresentationEvent<SmartConnectHeadersLoadingEventArgs>
    { }
}
