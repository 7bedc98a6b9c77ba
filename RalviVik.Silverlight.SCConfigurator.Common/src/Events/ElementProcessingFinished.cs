/*
 * Prism aggregator event that delivers an ElementProcessingFinishedEventArgs payload to its
 * subscribers.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class ElementProcessingFinished : CompositePresentationEvent<ElementProcessingFinishedEventArgs>
    { }
}
