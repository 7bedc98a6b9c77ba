using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    /// <summary> Fires an event if a message box should be shown.
    /// </summary>
    public class ShowMessageBox : CompositePresentationEvent<ShowMessageBoxEventArgs>
    { }
}
