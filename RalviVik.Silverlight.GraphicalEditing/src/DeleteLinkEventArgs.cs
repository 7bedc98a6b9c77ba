/*
 * Read-only payload for DeleteLinkEvent that pairs the LinkVM with the GraphVM holding it.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class DeleteLinkEventArgs
	{
		private LinkVM linkVM;
		private GraphVM graphVM;

		public DeleteLinkEventArgs(LinkVM linkVM, GraphVM graphVM)
		{
			this.linkVM = linkVM;
			this.graphVM = graphVM;
		}

		public LinkVM LinkVM
		{
			get
			{
				return linkVM;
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
