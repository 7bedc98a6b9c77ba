/*
 * Prism event type that carries ZoomEventArgs payloads from publishers to subscribers and adds no
 * behaviour of its own.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ZoomEvent : CompositePresentationEvent<ZoomEventArgs>
	{
	}
}
