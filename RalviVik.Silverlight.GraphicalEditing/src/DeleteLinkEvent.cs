/*
 * Prism aggregator event whose subscribers receive DeleteLinkEventArgs.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class DeleteLinkEvent : CompositePresentationEvent<DeleteLinkEventArgs>
	{
	}
}
