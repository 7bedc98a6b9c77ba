/*
 * Prism aggregator event that hands a FindAnchorFailedEventArgs payload to its subscribers.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class FindAnchorFailed : CompositePresentationEvent<FindAnchorFailedEventArgs>
    { }
}
