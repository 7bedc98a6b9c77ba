/*
 * Pairs the NodeCardinality for a link's source end with the one for its target end. The
 * constructor sets both, and either can be replaced later.
 */
namespace RalviVik.Silverlight.GraphicalEditing
{
	public class LinkConnectability
	{
		private NodeCardinality source, target;

		public LinkConnectability(NodeCardinality source, NodeCardinality target)
		{
			this.source = source;
			this.target = target;
		}

		public NodeCardinality Source
		{
			get { return source; } 
			set { source = value; }
		}

		public NodeCardinality Target
		{
			get { return target; }
			set { target = value; }
		}
	}
}
