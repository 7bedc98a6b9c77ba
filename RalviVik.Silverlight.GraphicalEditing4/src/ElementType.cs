namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// Runtime type of a graph element, built from its element type definition by the graph type
    /// that holds it.
    /// </summary>
    public abstract class ElementType
    {
        private ElementTypeDefinition typeDefinition;
        private GraphType graphType;

        protected ElementType(ElementTypeDefinition typeDefinition, GraphType graphType)
        {
            this.typeDefinition = typeDefinition;
            this.graphType = graphType;
        }

        public ElementTypeDefinition TypeDefinition
        {
            get { return typeDefinition; }
        }

        public GraphType GraphType
        {
            get { return graphType; }
        }

        public override string ToString()
        {
            return typeDefinition.Key;
        }
    }
}
