using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    /// <summary> Event which is fired when a tab in the EditorTabsheet is selected.
    /// </summary>
    public class EditorTabsheetTabSelected : CompositePresentationEvent<TabSelectedEventArgs>
    { }
}
