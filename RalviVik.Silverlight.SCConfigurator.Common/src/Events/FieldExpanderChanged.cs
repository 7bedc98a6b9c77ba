using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    /// <summary> 
    /// Fires an event if one FieldExpander is opened or closed. 
    /// </summary>
    public class FieldExpanderChanged : CompositePresentationEvent<FieldExpanderChangedEventArgs>
    { }
}
