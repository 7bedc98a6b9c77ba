/*
 * Turns one graph type definition into two tables of runtime types, node types and link types,
 * each keyed by its definition key, and answers key lookups in them. A missing definition list
 * leaves its table empty, and a repeated key aborts construction with a ModelTypeException. Each
 * created type receives this instance while the constructor is still running, and link types rely
 * on the node table already being complete at that point. The lookups return null rather than
 * throw for a null or unknown key.
 */
using System.Collections.Generic;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// Holds the node and link types of one GraphTypeDefinition, keyed by their definition keys.
    /// Node types are built before link types, because link types resolve their connectabilities
    /// through GetNodeType.
    /// </summary>
    public class GraphType
    {
        private GraphTypeDefinition typeDefinition;
        private ModelType modelType;
        private Dictionary<string, NodeType> nodeTypes;
        private Dictionary<string, LinkType> linkTypes;

        public GraphType(GraphTypeDefinition typeDefinition, ModelType modelType)
        {
            this.typeDefinition = typeDefinition;
            this.modelType = modelType;

            nodeTypes = new Dictionary<string, NodeType>();
            if (typeDefinition.NodeTypeDefs != null)
            {
                foreach (NodeTypeDefinition ntd in typeDefinition.NodeTypeDefs)
                {
                    // The check comes before Add, so a duplicate raises the model's own exception
                    // with the key in its text instead of the dictionary's ArgumentException; a
                    // null key still throws from ContainsKey.
                    if (nodeTypes.ContainsKey(ntd.Key))
                    {
                        throw new ModelTypeException("A NodeType with the key " + ntd.Key
                            + " is already registered in this GraphType.");
                    }
                    nodeTypes.Add(ntd.Key, new NodeType(ntd, this));
                }
            }

            linkTypes = new Dictionary<string, LinkType>();
            if (typeDefinition.LinkTypeDefs != null)
            {
                foreach (LinkTypeDefinition ltd in typeDefinition.LinkTypeDefs)
                {
                    if (linkTypes.ContainsKey(ltd.Key))
                    {
                        throw new ModelTypeException("A LinkType with the key " + ltd.Key
                            + " is already registered in this GraphType.");
                    }
                    linkTypes.Add(ltd.Key, new LinkType(ltd, this));
                }
            }
        }

        public GraphTypeDefinition TypeDefinition
        {
            get { return typeDefinition; }
        }

        public ModelType ModelType
        {
            get { return modelType; }
        }

        /// <summary>
        /// Returns the table itself, not a copy, so entries added or removed through it change what
        /// GetNodeType and GetElementType find.
        /// </summary>
        public Dictionary<string, NodeType> NodeTypes
        {
            get { return nodeTypes; }
        }

        public Dictionary<string, LinkType> LinkTypes
        {
            get { return linkTypes; }
        }

        /// <summary>
        /// Null for an unknown or null key.
        /// </summary>
        public NodeType GetNodeType(string key)
        {
            NodeType nodeType = null;
            // The guard is needed because TryGetValue throws on a null key; on a miss TryGetValue
            // sets nodeType to null, which is then returned.
            if (key != null)
            {
                nodeTypes.TryGetValue(key, out nodeType);
            }
            return nodeType;
        }

        public LinkType GetLinkType(string key)
        {
            LinkType linkType = null;
            if (key != null)
            {
                linkTypes.TryGetValue(key, out linkType);
            }
            return linkType;
        }

        /// <summary>
        /// Node types take priority over link types with the same key.
        /// </summary>
        public ElementType GetElementType(string key)
        {
            // Example: a key present only as a link type misses here, gets null, and falls through
            // to the link lookup; a null key passes both guards and yields null.
            ElementType result = GetNodeType(key);
            if (result == null)
            {
                result = GetLinkType(key);
            }
            return result;
        }
    }
}
