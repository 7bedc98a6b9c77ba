/*
 * Prism aggregator event carrying AskForUnlockEventArgs, the payload type ResponseForUnlock also
 * uses.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class AskForUnlock : CompositePresentationEvent<AskForUnlockEventArgs>
    { }
}
