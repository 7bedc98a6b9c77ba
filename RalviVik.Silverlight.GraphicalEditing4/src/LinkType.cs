namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// Runtime type of the links built from one LinkTypeDefinition. Creating it resolves the node
    /// types its connectabilities name, so the graph type must have built its node types first.
    /// </summary>
    public class LinkType : ElementType
    {
        public LinkType(LinkTypeDefinition typeDefinition, GraphType graphType)
            : base(typeDefinition, graphType)
        {
            if (typeDefinition.Connectabilities != null)
            {
                foreach (LinkConnectability connectability in typeDefinition.Connectabilities)
                {
                    if (connectability.Source != null)
                    {
                        connectability.Source.NodeType = graphType.GetNodeType(connectability.Source.NodeTypeDefKey);
                    }
                    if (connectability.Target != null)
                    {
                        connectability.Target.NodeType = graphType.GetNodeType(connectability.Target.NodeTypeDefKey);
                    }
                }
            }
        }

        public LinkTypeDefinition LinkTypeDefinition
        {
            get { return (LinkTypeDefinition)TypeDefinition; }
        }
    }
}
