/*
 * Read-only payload naming a new NodeVM, its containing GraphVM, and whether the view was created
 * during elements registration. All three values are set in the constructor and have no setters.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class NodeViewCreatedEventArgs
	{
		private NodeVM nodeVM;
		private GraphVM graphVM;
		private bool createdDuringElementsRegistration;

		public NodeViewCreatedEventArgs(GraphVM container, NodeVM newNodeVM, bool duringElementsRegistration)
		{
			this.graphVM = container;
			this.nodeVM = newNodeVM;
			this.createdDuringElementsRegistration = duringElementsRegistration;
		}

		public NodeVM NewNodeVM
		{
			get
			{
				return nodeVM;
			}
		}

		public GraphVM ContainerGraphVM
		{
			get
			{
				return graphVM;
			}
		}

		public bool CreatedDuringElementsRegistration
		{
			get
			{
				return createdDuringElementsRegistration;
			}
		}
	}
}
