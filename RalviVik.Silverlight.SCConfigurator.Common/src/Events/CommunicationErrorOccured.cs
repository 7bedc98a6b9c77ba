/*
 * Prism aggregator event that publishes a CommunicationErrorEventArgs payload to its subscribers.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class CommunicationErrorOccured : CompositePresentationEvent<CommunicationErrorEventArgs> { }
}
