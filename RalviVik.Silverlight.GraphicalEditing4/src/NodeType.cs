namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// Runtime type of the nodes built from one NodeTypeDefinition.
    /// </summary>
    public class NodeType : ElementType
    {
        public NodeType(NodeTypeDefinition typeDefinition, GraphType graphType)
            : base(typeDefinition, graphType)
        {
        }

        public NodeTypeDefinition NodeTypeDefinition
        {
            get { return (NodeTypeDefinition)TypeDefinition; }
        }
    }
}
