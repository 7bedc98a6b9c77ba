/*
 * Prism aggregator event whose subscribers receive LinkDeletedExternallyEventArgs.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class LinkDeletedExternallyEvent : CompositePresentationEvent<LinkDeletedExternallyEventArgs>
	{
	}
}
