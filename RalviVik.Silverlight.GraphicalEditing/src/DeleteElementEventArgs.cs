/*
 * Payload naming a graph and the key of an element to delete. Unlike the other deletion payloads,
 * both of its properties are settable.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class DeleteElementEventArgs
	{
		public DeleteElementEventArgs(GraphVM targetGraph, object elementKey)
		{
			this.TargetGraph = targetGraph;
			this.ElementKey = elementKey;
		}

		public GraphVM TargetGraph
		{
			get;
			set;
		}

		public object ElementKey
		{
			get;
			set;
		}
	}
}
