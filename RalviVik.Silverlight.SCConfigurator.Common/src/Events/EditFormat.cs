using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    /// <summary> Event which is fired if the Edit Format Menubutton is pressed.
    /// </summary>
    public class EditFormat : CompositePresentationEvent<FormatDialogEventArgs>
    { }
}
