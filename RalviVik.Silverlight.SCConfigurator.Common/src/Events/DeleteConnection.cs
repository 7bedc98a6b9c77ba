using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    /// <summary> 
    /// Fires an event if a Connection is removed. 
    /// </summary>
    public class DeleteConnection : CompositePresentationEvent<DeleteConnectionEventArgs>
    { }
}
