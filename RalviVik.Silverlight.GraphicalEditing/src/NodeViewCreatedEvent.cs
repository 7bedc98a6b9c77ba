/*
 * Prism aggregator event whose subscribers receive NodeViewCreatedEventArgs.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class NodeViewCreatedEvent : CompositePresentationEvent<NodeViewCreatedEventArgs>
	{
	}
}
