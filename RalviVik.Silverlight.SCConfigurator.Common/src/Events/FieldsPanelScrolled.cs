using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    /// <summary> Event which is fired when the FieldsPanelScrollbar is scrolled
    /// </summary>
    public class FieldsPanelScrolled : CompositePresentationEvent<ScrollBarScrolledEventArgs>
    { }
}
