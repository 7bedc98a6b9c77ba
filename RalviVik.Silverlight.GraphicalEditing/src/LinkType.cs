using System.Linq;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Stores a LinkTypeDefinition as well as the GraphType this LinkType
    /// is associated with.
    /// 
    /// The LinkTypeDefinition, among other things, stores constraints about
    /// the types of source and target nodes this LinkType instance can connect,
    /// but doesn't resolve these NodeTypeDefinitions to the actual NodeType instances
    /// corresponding to them. This is what the ProcessConnectabilities method does:
    /// It walks the connectabilities list of the LinkTypeDefinition and connects the
    /// NodeTypeDefinitions to the corresponding NodeType instances defined in the GraphType.
    /// 
    /// Sometimes, it is convenient to have a reference to a NodeType instance in the correct
    /// GraphType for the sake of concrete type comparisons and access. This why the
    /// NodeCardinality class also stores a NodeType reference along with the NodeTypeDefinition.
    /// The problem arises from the fact that it would be nice to be able to
    /// access the correct NodeType when resolving the NodeTypeDefinition from the ModelTypeDefinition
    /// in the LinkTypeDefinition's connectability constraints. However, this is a lot harder as it would
    /// require circular dependencies that are not easy to resolve in code, and cyclic data structures between
    /// the two isn't what we want either.
    /// That's why we simply updated the NodeType reference within the NodeCardinality now, using the
    /// NodeTypeDefinition and the GraphType to determine the NodeType to insert.
    /// 
    /// Several convenience methods and properties are provided to determine whether
    /// LinkTypes can connect NodeTypes under the cardinality constraints and to get
    /// the ElementTypeDefinition.
    /// </summary>
    public class LinkType: ElementType
    {
        /// <summary>
        /// The definition is shared across graph types, and so are its connectability objects.
        /// </summary>
        private LinkTypeDefinition typeDefinition;

        /// <summary>
        /// Constructor to be used by every GraphType when creating its instances.
        /// 
        /// Resolves the NodeTypes in the NodeTypeDefinitions of the connectabilities-collection
        /// contained within the LinkTypeDefinition to the NodeTypes contained in the given GraphType.
        /// This way, the reference manually specified in the NodeCardinalityDefinition is 
        /// discarded and resolved to the actual NodeType instead.
        /// </summary>
        /// <param name="ltd"></param>
        /// <param name="graphType"></param>
        public LinkType(LinkTypeDefinition ltd, GraphType graphType)
            : base(graphType)
        {
            typeDefinition = ltd;
            // Needs the graph type's node types to exist already, which holds because GraphType
            // builds node types before link types.
            ProcessConnectabilities();
        }

        /// <summary>
        /// Gets the LinkTypeDefinition for this Link instance.
        /// </summary>
        public LinkTypeDefinition TypeDefinition
        {
            get { return typeDefinition; }
        }

        /// <summary>
        /// Resolve the contained NodeTypeDefinitions in the connectabilities
        /// list to the actual NodeType instances defined in this LinkType's GraphType instance
        /// </summary>
        private void ProcessConnectabilities() 
        {
            NodeType srcType, targetType;
            foreach (LinkConnectability lc in TypeDefinition.Connectabilities) 
            {
                // Resolution works by key. Because the connectability objects belong to the shared
                // definition, the graph type built last overwrites the NodeType references that
                // earlier graph types resolved.
                srcType = GraphType.GetNodeType(lc.Source.NodeTypeDef.Key);
                targetType = GraphType.GetNodeType(lc.Target.NodeTypeDef.Key);

                // If either end is missing from this graph type, the pair is left untouched; its
                // old references, from another graph type or none at all, then never match this
                // graph's node types.
                if (srcType != null && targetType != null) 
                {
                    lc.Source.NodeType = srcType;
                    lc.Target.NodeType = targetType;
                }
            }
        }

        /// <summary>
        /// Checks if instances of this LinkType can be connected between nodes of the given
        /// sourceNodeType and targetNodeType. Both types must match the
        /// types for the source and target of a connectability for there to be a match (logical "and"), not either of them (logical "or"!). The method returns true once a match is found.
        /// </summary>
        /// <param name="sourceNodeType"></param>
        /// <param name="targetNodeType"></param>
        /// <returns></returns>
        public bool CanConnectNodesOfType(NodeType sourceNodeType, NodeType targetNodeType)
        {
            bool result = false;
            foreach (LinkConnectability lc in TypeDefinition.Connectabilities) 
            {
                // The comparison is by reference, so subtypes or equal copies of a node type do
                // not match.
                if (GraphType.GetNodeType(lc.Source.NodeTypeDef.Key) == sourceNodeType && GraphType.GetNodeType(lc.Target.NodeTypeDef.Key) == targetNodeType)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Checks if the given source and target nodes can be connected by a link of this type.
        /// </summary>
        /// <param name="sourceNode"></param>
        /// <param name="targetNode"></param>
        /// <returns></returns>
        public bool CanConnectNodes(NodeVM sourceNode, NodeVM targetNode)
        {
            // Only links of this exact type count toward the cardinality limits.
            int sn = sourceNode.GetOutgoingLinksOfType(this).Count;
            int tn = targetNode.GetIncomingLinksOfType(this).Count;
            bool result = false;
            foreach (LinkConnectability lc in TypeDefinition.Connectabilities)
            {
                if (GraphType.GetNodeType(lc.Source.NodeTypeDef.Key) == sourceNode.NodeType && GraphType.GetNodeType(lc.Target.NodeTypeDef.Key) == targetNode.NodeType)
                {
                    // Only the maxima are checked; minimum cardinality is ignored. For example,
                    // with Max 2 on the source and 2 existing outgoing links, 2 + 1 <= 2 fails and
                    // the next connectability is tried. The int counts are compared against the
                    // Cardinality values, which the defaults build from UInt32 numbers.
                    if (sn + 1 <= lc.Source.Cardinality.Max && tn + 1 <= lc.Target.Cardinality.Max)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

    }
}
