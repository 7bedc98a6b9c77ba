using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    /// <summary>
    /// Fires an event if the Screenshot is changed.
    /// </summary>
    public class ScreenshotChanged : CompositePresentationEvent<ScreenshotChangedEventArgs>
    { }
}
