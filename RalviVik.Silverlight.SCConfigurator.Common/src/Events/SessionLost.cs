using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;    

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    /// <summary> Fires an event if the session is lost.
    /// </summary>
    public class SessionLost : CompositePresentationEvent<SessionLostEventArgs>
    { }
}
