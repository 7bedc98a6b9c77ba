using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    /// <summary> Fires an event if the Targetdialog is changed.
    /// </summary>
    public class TargetDialogChanged : CompositePresentationEvent<TargetDialogChangedEventArgs>
    { }
}
