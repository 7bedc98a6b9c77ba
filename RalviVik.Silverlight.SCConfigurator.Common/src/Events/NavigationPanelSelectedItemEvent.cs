using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    /// <summary>
    /// Fires an event when a NavigationPanelElement is selected in the MainMenu.
    /// </summary>
    public class NavigationPanelSelectedItemEvent : CompositePresentationEvent<RalviVik.Silverlight.Controls4.ItemSelectedArgs>
    { }
}
