/*
 * Prism aggregator event whose subscribers receive an AnchorsNotFoundEventArgs payload on publish.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class AnchorsNotFound : CompositePresentationEvent<AnchorsNotFoundEventArgs>
    { }
}
