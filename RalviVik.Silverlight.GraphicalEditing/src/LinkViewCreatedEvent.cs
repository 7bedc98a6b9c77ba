/*
 * Prism aggregator event whose subscribers receive LinkViewCreatedEventArgs.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class LinkViewCreatedEvent : CompositePresentationEvent<LinkViewCreatedEventArgs>
	{
	}
}
