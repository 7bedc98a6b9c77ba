using System;
using System.Collections.Generic;
using System.Linq;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Defines a structure for the nodes and links of a graph.
    /// 
    /// Instances of this class maintain dictionaries of the NodeTypes and
    /// LinkTypes they contain. These dictionaries are initialized in the constructor,
    /// using the NodeType- and LinkTypeDefinitions the GraphTypeDefinition
    /// provides to construct a NodeType/LinkType instance for each NodeType/LinkTypeDefinition.
    /// 
    /// Several methods are provided to query if a certain NodeType/LinkTypeDefinition
    /// is contained in this GraphType, and also to retrieve NodeType/LinkTypes given
    /// their keys.
    /// The most general method in this regard is the GetElementType(string key) method, which
    /// determines if a given key corresponds to a NodeType or LinkType.  
    /// 
    /// To perform dynamic type checking for concrete models and graphs, the CanAdd...(..) and CanDelete...(...)
    /// methods are provided.
    /// 
    /// </summary>
    public class GraphType
    {
        /// <summary>
        /// Node and link type tables keyed by definition key; the keys must be unique within one
        /// graph type.
        /// </summary>
        private GraphTypeDefinition typeDefinition;
        private ModelType modelType;
        private Dictionary<string, NodeType> nodeTypes;
        private Dictionary<string, LinkType> linkTypes;      

        /// <summary>
        /// Constructor to be called by the constructor of every GraphType instance.
        /// It uses the RuntimeType of each NodeType- and LinkTypeDefinition to call the 
        /// constructors of NodeType and LinkType
        /// </summary>
        /// <param name="gtd"></param>
        public GraphType(GraphTypeDefinition gtd, ModelType modelType) 
        {
            typeDefinition = gtd;
            this.modelType = modelType;

            // Node types must be built before link types, because each LinkType constructor
            // resolves its connectabilities through GetNodeType on this graph type. If the order
            // were reversed, every connectability would stay unresolved.
            nodeTypes = GetNodeTypes();
            linkTypes = GetLinkTypes();
        }

        /// <summary>
        /// Constructs the nodeTypes dictionary of NodeTypes, one from each NodeTypeDefinition of this
        /// GraphType's GraphTypeDefinition
        /// </summary>
        /// <returns></returns>
        protected Dictionary<string, NodeType> GetNodeTypes()
        {
            Dictionary<string, NodeType> nodeTypeDictionary = new Dictionary<string, NodeType>();

            foreach (NodeTypeDefinition ntd in this.TypeDefinition.NodeTypeDefs)
            {
                // A duplicate definition key aborts building the whole graph type instead of
                // silently replacing the earlier entry.
                if (nodeTypeDictionary.ContainsKey(ntd.Key))
                {
                    throw new ModelTypeException("A NodeType with the key " + ntd.Key
                        + " is already registered in this GraphType.");
                }
                // The runtime type needs a public constructor taking (NodeTypeDefinition,
                // GraphType). If the created object is not a NodeType, "as" yields null and null
                // is stored under the key.
                NodeType newNodeType = Activator.CreateInstance(ntd.RuntimeType, 
                    new object[] { ntd, this }) as NodeType;
                nodeTypeDictionary.Add(ntd.Key, newNodeType);
            }
            return nodeTypeDictionary;
        }
        /// <summary>
        /// Constructs the linkTypes dictionary of LinkTypes, one from each LinkTypeDefinition of this
        /// GraphType's GraphTypeDefinition
        /// </summary>
        /// <returns></returns>
        protected Dictionary<string, LinkType> GetLinkTypes()
        {
            Dictionary<string, LinkType> linkTypeDictionary = new Dictionary<string, LinkType>();

            foreach (LinkTypeDefinition ltd in this.TypeDefinition.LinkTypeDefs)
            {
                if (linkTypeDictionary.ContainsKey(ltd.Key))
                {
                    throw new ModelTypeException("A LinkType with the key " + ltd.Key
                        + " is already registered in this GraphType.");
                }
                // Same constructor contract as for node types, with (LinkTypeDefinition,
                // GraphType). Creating the link type here is what triggers its connectability
                // resolution.
                LinkType newLinkType = Activator.CreateInstance(ltd.RuntimeType, new object[] { ltd, this }) as LinkType;
                linkTypeDictionary.Add(ltd.Key, newLinkType);
            }
            return linkTypeDictionary;
        }

        /// <summary>
        /// Gets the GraphTypeDefinition for this GraphType instance.
        /// </summary>
        public GraphTypeDefinition TypeDefinition 
        {
            get { return typeDefinition; }
        }

        /// <summary>
        /// Gets the ModelType containing this GraphType instance
        /// </summary>
        public ModelType ModelType 
        {
            get { return modelType; }
        }

        /// <summary>
        /// Gets the 'dictionary' of NodeTypes contained in this GraphType,
        /// acting as 'keys' are the NodeTypeDefinitions' keys, so each element
        /// maps a key to a NodeType for easy runtime creation of these too from
        /// the keys
        /// </summary>
        public Dictionary<string, NodeType> NodeTypes 
        { 
            // The live dictionary is returned, so callers can change it directly and bypass the
            // duplicate-key check in AddNodeType.
            get { return nodeTypes; } 
        }

        /// <summary>
        /// Gets the 'dictionary' of LinkTypes contained in this GraphType,
        /// acting as 'keys' are the LinkTypeDefinitions' keys, so each element
        /// maps a key to a LinkType for easy runtime creation of these too from
        /// the keys
        /// </summary>
        public Dictionary<string, LinkType> LinkTypes 
        { 
            get { return linkTypes; } 
        }

        /// <summary>
        /// Checks if a node of the specified type can be added to graphs of this type.
        /// A message explaining why the node could not be added is added to the messages list.
        /// </summary>
        /// <param name="nodeType"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        public virtual bool CanAddNodeOfType(NodeType nodeType, ref List<string> messages)
        {
            bool result = true;

            // check if the given node type is defined in this graph type
            if (!NodeTypes.ContainsValue(nodeType))
            {
                result = false;
                messages.Add("Node type " + nodeType.TypeDefinition.Name + " is not defined in graph type " + TypeDefinition.Name);
            }

            return result;
        }

        /// <summary>
        /// Checks if a link of the specified type can be added to a graph of this type.
        /// A message explaining why the link could not be added is added to the messages list.
        /// </summary>
        /// <param name="linkType"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        public virtual bool CanAddLinkOfType(LinkType linkType, ref List<string> messages)
        {
            bool result = true;

            // check if the given link type is defined in this graph type
            if (!LinkTypes.ContainsValue(linkType))
            {
                result = false;
                messages.Add("Link type " + linkType.TypeDefinition.Name + " is not defined in graph type " + TypeDefinition.Name);
            }

            return result;
        }

        /// <summary>
        /// Checks if the given node can be added to a graph of this type.
        /// A message explaining why the node could not be added is added to the messages list.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        public virtual bool CanAddNode(NodeVM node, ref List<string> messages)
        {
            bool result = true;

            // check if the given node type is defined in this graph type
            if (!NodeTypes.ContainsValue(node.NodeType))
            {
                result = false;
                messages.Add("Node type " + node.NodeType.TypeDefinition.Name + " is not defined in graph type " + TypeDefinition.Name);
            }

            return result;
        }

        /// <summary>
        /// Checks if the source and target nodes can be connected via a link of the specified type.
        /// A message explaining why the nodes could not be connected is added to the messages list.
        /// </summary>
        /// <param name="linkType"></param>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        public virtual bool CanAddLink(LinkType linkType, NodeVM source, NodeVM target, ref List<string> messages)
        {
            // The type-level check runs first and the instance-level check runs regardless, so
            // both failure messages can appear together.
            bool result = CanAddLinkOfType(linkType, source.NodeType, target.NodeType, ref messages);
            // Counts the existing links of this exact type on the two nodes, so the nodes must be
            // attached to a graph.
            if (!linkType.CanConnectNodes(source, target))
            {
                result = false;
                messages.Add("Link of type " + linkType.TypeDefinition.Name + " cannot connect the given nodes because it would break link cardinality constraints.");
            }
            return result;
        }

        /// <summary>
        /// Checks if a link of the specified type can be added to a graph of this type that connects
        /// source and target nodes of the given types.
        /// A message explaining why the link could not be added is added to the messages list.
        /// </summary>
        /// <param name="linkType">The type of link to add</param>
        /// <param name="sourceType">The type of the source node for the link</param>
        /// <param name="targetType">The type of the target node for the link</param>
        /// <param name="messages">A list of messages explaining why the link could not be created</param>
        /// <returns></returns>
        public virtual bool CanAddLinkOfType(LinkType linkType, NodeType sourceType, NodeType targetType, ref List<string> messages)
        {
            bool result = true;

            // check if the given link type is defined in this graph type
            if (!LinkTypes.ContainsValue(linkType))
            {
                result = false;
                messages.Add("Link type " + linkType.TypeDefinition.Name + " is not defined in graph type " + TypeDefinition.Name);
            }

            // check if the given source node type is defined in this graph
            if (!NodeTypes.ContainsValue(sourceType))
            {
                result = false;
                messages.Add("Source node type " + sourceType.TypeDefinition.Name + " is not defined in graph type " + TypeDefinition.Name);
            }

            // check if the given target node type is defined in this graph
            if (!NodeTypes.ContainsValue(targetType))
            {
                result = false;
                messages.Add("Target node type " + targetType.TypeDefinition.Name + " is not defined in graph type " + TypeDefinition.Name);
            }

            // check if the link can be placed between the source node type and the target node type
            if (!linkType.CanConnectNodesOfType(sourceType, targetType))
            {
                result = false;
                messages.Add("Link type " + linkType.TypeDefinition.Name + " cannot connect a source node of type "
                    + sourceType.TypeDefinition.Name + " with a target node of type " + targetType.TypeDefinition.Name);
            }
            return result;
        }

        /// <summary>
        /// Checks if the node can be deleted. 
        /// A message explaining why the node could not be deleted is added to the messages list.
        /// </summary>
        /// <param name="node">The node to delete</param>
        /// <param name="messages">A list of messages explaining why the node could not be deleted</param>
        /// <returns></returns>
        public virtual bool CanDeleteNode(NodeVM node, ref List<string> messages)
        {
            bool result = true;

            return result;
        }

        /// <summary>
        /// Checks if the link can be deleted. 
        /// A message explaining why the link could not be deleted is added to the messages list.
        /// </summary>
        /// <param name="link">The link to delete</param>
        /// <param name="messages">A list of messages explaining why the link could not be deleted</param>
        /// <returns></returns>
        public virtual bool CanDeleteLink(LinkVM link, ref List<string> messages)
        {
            bool result = true;

            return result;
        }

        /// <summary>
        /// Adds the given nodeType programmatically.
        /// Throws an exception if its key is equal to an existing node type key.
        /// </summary>
        /// <param name="nodeType"></param>
        public void AddNodeType(NodeType nodeType)
        {
            if (NodeTypes.ContainsKey(nodeType.TypeDefinition.Key))
            {
                throw new ModelTypeException("A NodeType with the key " + nodeType.TypeDefinition.Key
                    + " is already registered in this GraphType.");
            }
            // A null TypeDefinition or a null key throws before this point, in the ContainsKey
            // call.
            NodeTypes.Add(nodeType.TypeDefinition.Key, nodeType);
        }

        /// <summary>
        /// Adds the given linkType programmatically.
        /// Throws an exception if its key is equal to an existing link type key.
        /// </summary>
        /// <param name="linkType"></param>
        public void AddLinkType(LinkType linkType)
        {
            if (LinkTypes.ContainsKey(linkType.TypeDefinition.Key))
            {
                throw new ModelTypeException("A LinkType with the key " + linkType.TypeDefinition.Key
                    + " is already registered in this GraphType.");
            }
            LinkTypes.Add(linkType.TypeDefinition.Key, linkType);
        }

        /// <summary>
        /// Determines if this GraphType can contain a NodeType
        /// with the given key
        /// </summary>
        /// <param name="key">String key as specified in the corresponding NodeTypeDefinition</param>
        /// <returns>
        /// True if a NodeType with the given key is contained in this GraphType
        /// </returns>
        public bool ContainsNodeType(string key)
        {
            return NodeTypes.ContainsKey(key);
        }

        /// <summary>
        /// Determines if this GraphType can contain the given NodeType.
        /// </summary>
        /// <param name="nodeType"></param>
        /// <returns>
        /// True if the given nodeType is contained in this GraphType
        /// </returns>
        public bool ContainsNodeType(NodeType nodeType)
        {
            return NodeTypes.ContainsValue(nodeType);
        }

        /// <summary>
        /// Gets a NodeType corresponding to the given 
        /// key or null if no such NodeType exists
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public NodeType GetNodeType(string key)
        {
            // Avoids the KeyNotFoundException of the indexer; a null key still throws in
            // ContainsKey.
            NodeType nt = null;
            if (NodeTypes.ContainsKey(key))
            {
                nt = NodeTypes[key];
            }
            return nt;
        }

        /// <summary>
        /// Determines if this GraphType can contain a LinkType
        /// with the given key
        /// </summary>
        /// <param name="key">String key as specified in the corresponding LinkTypeDefinition</param>
        /// <returns>
        /// True if a LinkType with the given key is contained in this GraphType
        /// </returns>
        public bool ContainsLinkType(string key)
        {
            return LinkTypes.ContainsKey(key);
        }

        /// <summary>
        /// Determines if this GraphType can contain the given LinkType.
        /// </summary>
        /// <param name="linkType"></param>
        /// <returns>
        /// True if the given linkType is contained in this GraphType
        /// </returns>
        public bool ContainsLinkType(LinkType linkType)
        {
            return LinkTypes.ContainsValue(linkType);
        }

        /// <summary>
        /// Gets a LinkType corresponding to the given 
        /// key or null if no such LinkType exists
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public LinkType GetLinkType(string key)
        {
            LinkType lt = null;
            if (LinkTypes.ContainsKey(key))
            {
                lt = LinkTypes[key];
            }
            return lt;
        }

        /// <summary>
        /// Checks if a NodeType or LinkType with the given key exists and returns
        /// it if so, null otherwise
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public ElementType GetElementType(string key)
        {
            // Node types are searched first, so a link type that shares a node type's key is never
            // returned here.
            ElementType result = GetNodeType(key);
            if (result == null)
            {
                result = GetLinkType(key);
            }
            return result;
        }
    }
}
