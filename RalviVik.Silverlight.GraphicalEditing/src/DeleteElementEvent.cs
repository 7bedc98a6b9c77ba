/*
 * Prism aggregator event whose subscribers receive DeleteElementEventArgs.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class DeleteElementEvent : CompositePresentationEvent<DeleteElementEventArgs>
	{
	}
}
