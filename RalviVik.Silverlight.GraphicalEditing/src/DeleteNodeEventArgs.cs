/*
 * Read-only payload for DeleteNodeEvent that pairs the NodeVM with the GraphVM holding it.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class DeleteNodeEventArgs
	{
		private NodeVM nodeVM;
		private GraphVM graphVM;

		public DeleteNodeEventArgs(NodeVM nodeVM, GraphVM graphVM)
		{
			this.nodeVM = nodeVM;
			this.graphVM = graphVM;
		}

		public NodeVM NodeVM
		{
			get
			{
				return nodeVM;
			}
		}

		public GraphVM GraphVM
		{
			get
			{
				return graphVM;
			}
		}
	}
}
