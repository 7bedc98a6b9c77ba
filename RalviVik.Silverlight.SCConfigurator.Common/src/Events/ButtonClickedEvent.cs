using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    /// <summary>
    /// Fires an event if a Button is clicked.
    /// </summary>
    public class ButtonClickedEvent : CompositePresentationEvent<ButtonClickedEventArgs>
    { }
}
