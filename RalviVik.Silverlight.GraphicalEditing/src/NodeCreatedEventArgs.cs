/*
 * Read-only payload announcing a created node. It holds the graph, the new NodeVM and the
 * CreateNodeEventArgs request it came from, all fixed at construction.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class NodeCreatedEventArgs
	{
		private GraphVM graphVM;
		private NodeVM nodeVM;
		private CreateNodeEventArgs creationArgs;
		
		public NodeCreatedEventArgs(GraphVM graphVM, NodeVM nodeVM, CreateNodeEventArgs creationArgs)
		{
			this.graphVM = graphVM;
			this.nodeVM = nodeVM;
			this.creationArgs = creationArgs;
		}

		public GraphVM GraphVM
		{
			get
			{
				return this.graphVM;
			}
		}

		public NodeVM NodeVM
		{
			get
			{
				return this.nodeVM;
			}
		}

		public CreateNodeEventArgs CreationEventArgs
		{
			get
			{
				return this.creationArgs;
			}
		}
	}
}
