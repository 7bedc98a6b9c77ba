/*
 * Prism aggregator event whose subscribers receive NodeCreationFailedEventArgs.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class NodeCreationFailedEvent : CompositePresentationEvent<NodeCreationFailedEventArgs>
	{
	}
}
