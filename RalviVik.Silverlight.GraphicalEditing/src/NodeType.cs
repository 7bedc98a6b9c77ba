namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Stores a NodeTypeDefinition as well as the GraphType this NodeType is associated with.
    /// </summary>
    public class NodeType : ElementType
    {
        private NodeTypeDefinition typeDefinition;

        /// <summary>
        /// Constructor used by every GraphType when creating its instances.
        /// </summary>
        public NodeType(NodeTypeDefinition ntd, GraphType graphType)
            : base(graphType)
        {
            typeDefinition = ntd;
        }

        /// <summary>
        /// Gets the NodeTypeDefinition for this NodeType instance.
        /// </summary>
        public NodeTypeDefinition TypeDefinition
        {
            get { return typeDefinition; }
        }
    }
}
