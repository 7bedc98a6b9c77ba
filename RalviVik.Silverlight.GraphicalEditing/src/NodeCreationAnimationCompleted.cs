/*
 * Prism aggregator event that carries a CreateNodeEventArgs request.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class NodeCreationAnimationCompleted : CompositePresentationEvent<CreateNodeEventArgs>
	{
	}
}
