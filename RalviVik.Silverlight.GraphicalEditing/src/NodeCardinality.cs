/*
 * Associates a node type definition with a Cardinality. NodeType is not set by the constructor and
 * stays null until a caller assigns it.
 */
namespace RalviVik.Silverlight.GraphicalEditing
{
	public class NodeCardinality
	{
		private NodeTypeDefinition nodeTypeDef;
		private Cardinality cardinality;
		private NodeType nodeType;

		public NodeCardinality(NodeTypeDefinition nodeTypeDef, Cardinality cardinality)
		{
			this.nodeTypeDef = nodeTypeDef;
			this.cardinality = cardinality;
		}

		public NodeTypeDefinition NodeTypeDef
		{
			get { return nodeTypeDef; }
			set { nodeTypeDef = value; }
		}

		public Cardinality Cardinality
		{
			get { return cardinality; }
			set { cardinality = value; }
		}

		public NodeType NodeType { get { return nodeType; } set { nodeType = value; } }
	}
}
