/*
 * Prism aggregator event that hands a MoveItemsEventArgs payload to its subscribers.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class MoveItemsEvent : CompositePresentationEvent<MoveItemsEventArgs>
    {
    }
}
