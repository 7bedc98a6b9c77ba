/*
 * Prism aggregator event whose subscribers receive NodeCreatedEventArgs.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class NodeCreatedEvent : CompositePresentationEvent<NodeCreatedEventArgs>
	{
	}
}
