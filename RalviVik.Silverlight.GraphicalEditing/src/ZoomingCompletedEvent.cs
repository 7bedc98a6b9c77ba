/*
 * Prism event type that carries ZoomingCompletedEventArgs payloads to subscribers and adds no
 * behaviour of its own.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ZoomingCompletedEvent : CompositePresentationEvent<ZoomingCompletedEventArgs>
	{
	}
}
