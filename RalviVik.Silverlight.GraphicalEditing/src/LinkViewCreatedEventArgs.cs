/*
 * Read-only payload giving a newly created LinkVM and its containing GraphVM. Note that the
 * constructor takes the graph first.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class LinkViewCreatedEventArgs
	{
		private LinkVM linkVM;
		private GraphVM graphVM;

		public LinkViewCreatedEventArgs(GraphVM container, LinkVM newLinkVM)
		{
			this.graphVM = container;
			this.linkVM = newLinkVM;
		}

		public LinkVM NewLinkVM
		{
			get
			{
				return linkVM;
			}
		}

		public GraphVM ContainerGraphVM
		{
			get
			{
				return graphVM;
			}
		}
	}
}
