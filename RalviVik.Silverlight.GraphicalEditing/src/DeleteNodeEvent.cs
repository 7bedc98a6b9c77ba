/*
 * Prism aggregator event whose subscribers receive DeleteNodeEventArgs.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class DeleteNodeEvent : CompositePresentationEvent<DeleteNodeEventArgs>
	{
	}
}
