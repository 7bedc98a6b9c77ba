using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    /// <summary> 
    /// Fires an event if an error occured which should be shown in the StatusBar.
    /// </summary>
    public class StatusBarErrorFired : CompositePresentationEvent<StatusBarErrorEventArgs>
    { }
}
