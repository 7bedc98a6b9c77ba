using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    /// <summary> Event which is fired when the Status of the Configuration should be changed.
    /// </summary>
    public class SaveStatusChanged : CompositePresentationEvent<SaveStatusChangedEventArgs>
    { }
}
