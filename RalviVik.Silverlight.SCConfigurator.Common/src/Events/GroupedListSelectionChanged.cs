using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    /// <summary>
    /// Fires an event if the Selection of a GroupedList is changed.
    /// </summary>
    public class GroupedListSelectionChanged : CompositePresentationEvent<GroupedListSelectionChangedEventArgs>
    { }
}
