/*
 * Prism aggregator event reusing AskForUnlockEventArgs, the same payload type as AskForUnlock.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class ResponseForUnlock : CompositePresentationEvent<AskForUnlockEventArgs>
    { }
}
