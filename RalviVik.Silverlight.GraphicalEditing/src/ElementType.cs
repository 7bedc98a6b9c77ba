namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// A common base class for NodeType and LinkType
    /// </summary>
    public abstract class ElementType
    {
        private GraphType graphType;

        /// <summary>
        /// Constructor taking the GraphType containing this ElementType
        /// </summary>
        /// <param name="type"></param>
        public ElementType(GraphType type)
        {
            graphType = type;
        }

        /// <summary>
        /// Gets the GraphType this ElementType is associated with
        /// </summary>
        public GraphType GraphType 
        {
            get { return graphType; }
        }
    }
}
