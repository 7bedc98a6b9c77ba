using System;
using System.Collections.Generic;
using System.Linq;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// This class contains a dictionary of GraphTypes with the same keys as the
    /// GraphTypeDefinitions of the ModelTypeDefinition this ModelType is created from.
    /// 
    /// This dictionary of GraphTypes is filled in the constructor.
    /// 
    /// This class provides several methods and properties to check if a certain
    /// NodeType or LinkType or GraphType with a key is contained in this model, or
    /// to get those. This can be useful ie. to instantiate models of a certain type
    /// when you only have the ModelTypeDefinition.
    /// </summary>
    public class ModelType
    {
        /// <summary>
        /// Link layouters are built once per model type and keyed by definition key.
        /// </summary>
        private ModelTypeDefinition typeDefinition;
        private Dictionary<string, GraphType> graphTypes;
        private Dictionary<string, ILinkLayouter> linkLayouters;
        
        /// <summary>
        /// Constructor to be called by every ModelType.
        /// 
        /// Creates GraphTypes of the run-time types specified by each GraphTypeDefinition
        /// in the given ModelTypeDefinition
        /// </summary>
        /// <param name="mtd"></param>
        public ModelType(ModelTypeDefinition mtd) 
        {
            typeDefinition = mtd;
            // Graph types are built before the layouters, so layouters are not yet available while
            // GraphType and LinkType constructors run.
            graphTypes = GetGraphTypes();
            linkLayouters = new Dictionary<string, ILinkLayouter>();
            ILinkLayouter layouter;
            foreach (LinkLayouterDefinition lld in mtd.LinkLayouterDefs.Values)
            {
                // Each layouter runtime type needs a constructor taking its definition. A type
                // that does not implement ILinkLayouter leaves null stored under the key.
                layouter = Activator.CreateInstance(lld.RuntimeType, new object[] { lld }) as ILinkLayouter;
                // Keys come from a dictionary's Values, so they are already unique and Add cannot
                // collide here.
                linkLayouters.Add(lld.Key, layouter);
            }

        }

        /// <summary>
        /// Constructs the dictionary of graphTypes, one from each GraphTypeDefinition of this
        /// ModelType's ModelTypeDefinition
        /// </summary>
        /// <returns></returns>
        protected Dictionary<string, GraphType> GetGraphTypes() 
        {
            Dictionary<string, GraphType> graphTypeDictionary = new Dictionary<string, GraphType>();
            foreach (GraphTypeDefinition gtd in TypeDefinition.GraphTypeDefs) 
            {
                // Graph type keys must be unique within the model, or construction fails.
                if (graphTypeDictionary.ContainsKey(gtd.Key)) 
                {
                    throw new ModelTypeException("A GraphType with the key " + gtd.Key 
                        + " is already registered in this ModelType.");
                }
                // The GraphType runtime type needs a (GraphTypeDefinition, ModelType) constructor.
                // The partly built ModelType is passed in, and its graphTypes field is still null
                // at this point.
                GraphType newGraphType = Activator.CreateInstance(gtd.RuntimeType, new object[] { gtd, this }) as GraphType;
                graphTypeDictionary.Add(gtd.Key, newGraphType);
            }
            return graphTypeDictionary;
        }

        /// <summary>
        /// Gets the ILinkLayouter of the given LinkLayoutType enumeration value
        /// </summary>
        /// <param name="layoutType"></param>
        public static ILinkLayouter GetLinkLayouter(LinkLayoutType layoutType)
        {
            // Every value other than Orthogonal falls back to a straight line; a new instance is
            // created on each call.
            ILinkLayouter linkLayouter = new StraightLineLinkLayouter();
            if (layoutType == LinkLayoutType.Orthogonal)
            {
                linkLayouter = new OrthogonalLinkLayouter();
            }
            return linkLayouter;
        }

        /// <summary>
        /// Returns null for an unknown key; a null key throws in ContainsKey.
        /// </summary>
        public ILinkLayouter GetLinkLayouter(string key)
        {
            ILinkLayouter linkLayouter = null;
            if (linkLayouters.ContainsKey(key))
            {
                linkLayouter = linkLayouters[key];
            }
            return linkLayouter;
        }

        /// <summary>
        /// Gets a default ModelTypeDefinition containing a default GraphTypeDefinition containing a single NodeTypeDefinition and a 
        /// LinkTypeDefinition. Default infos are filled in, and also some default tools. This method can be used for testing or
        /// other purposes when no configuration file is available or simpleton programming is required.
        /// </summary>
        /// <returns></returns>
        public static ModelTypeDefinition GetDefaultModelTypeDefinition()
        {
            // Default ModelTypeDefinition
            ModelTypeDefinition mtd = new ModelTypeDefinition("Model");
            mtd.Name = "DefaultModelTypeDefinition";
            mtd.Description = "Default ModelTypeDefinition containing a single GraphTypeDefinition containing a single NodeTypeDefinition and a single LinkTypeDefinition.";
            mtd.RuntimeType = typeof(ModelType);
            mtd.ViewModelRuntimeType = typeof(ModelVM);
            mtd.ViewRuntimeType = typeof(GraphicalEditor);
            // Each runtime type setter validates on assignment, so every value here must satisfy
            // the matching setter's type check.
            mtd.ModelRuntimeType = typeof(Model);
            // Default tools
            mtd.EditorToolsDef.InitialToolType = ToolType.Select;
            // Matches the key of the node tool added below.
            mtd.EditorToolsDef.DefaultElementToolTypeKey = "Node";
            mtd.EditorToolsDef.ToolDefs.Add(new NodeToolDefinition("Node", NodeCreationMode.Place));
            mtd.EditorToolsDef.ToolDefs.Add(new LinkToolDefinition("Link"));
            mtd.EditorToolsDef.ToolDefs.Add(new ToolDefinition(ToolType.Select));
            mtd.EditorToolsDef.ToolDefs.Add(new ToolDefinition(ToolType.Pan));
            mtd.EditorToolsDef.ToolDefs.Add(new ToolDefinition(ToolType.ZoomIn));
            mtd.EditorToolsDef.ToolDefs.Add(new ToolDefinition(ToolType.Delete));

            // Default GraphTypeDefinition
            GraphTypeDefinition gtd = new GraphTypeDefinition("Graph", mtd);
            gtd.Name = "DefaultGraphTypeDefinition";
            gtd.Description = "Default GraphTypeDefinition containing a single NodeTypeDefinition and a single LinkTypeDefinition.";
            gtd.RuntimeType = typeof(GraphType);
            gtd.ViewModelRuntimeType = typeof(GraphVM);
            gtd.ViewRuntimeType = typeof(GraphView);
            gtd.ModelRuntimeType = typeof(Graph);
            // The setter sorts the list; 1.0 is already present, so setting DefaultZoomLevel adds
            // nothing.
            gtd.ZoomLevels = new List<double>() { 0.25, 0.5, 0.75, 1.0, 1.5, 2.0, 3.0 };
            gtd.DefaultZoomLevel = 1.0;

            // Default NodeTypeDefinition
            NodeTypeDefinition ntd = new NodeTypeDefinition("Node");
            ntd.Name = "DefaultNodeTypeDefinition";
            ntd.Description = "Default NodeTypeDefinition.";
            ntd.RuntimeType = typeof(NodeType);
            ntd.ViewModelRuntimeType = typeof(NodeVM);
            ntd.ViewRuntimeType = typeof(NodeView);
            ntd.ModelRuntimeType = typeof(Node);
            ntd.DefaultWidth = 80;
            ntd.DefaultHeight = 80;
            // Minus half of the 80 by 80 default size, so a placed node is centred on the click
            // point.
            ntd.PlacementOffsetX = -40;
            ntd.PlacementOffsetY = -40;
            ntd.HostType = DrawingHostType.DrawingCanvas;
            ntd.ZLevel = 0;
            // The numeric arguments are passed as given to the layouter definition. The resulting
            // layouter is registered under its key but is not referenced by the default link type,
            // which lays out as a straight line.
            OrthogonalDirectedLinkLayouterDefinition oldef = new OrthogonalDirectedLinkLayouterDefinition(
                "OrthogonalLinkLayouterSouth", OrthogonalDirection.South, OrthogonalDirection.South, 50, 50,
                10, 10, 10, 10, 300, 300, 300, 300, OrthogonalDirection.East, OrthogonalDirection.South);
            mtd.LinkLayouterDefs.Add(oldef.Key, oldef);

            // Default LinkTypeDefinition
            LinkTypeDefinition ltd = new LinkTypeDefinition("Link");
            ltd.Name = "DefaultLinkTypeDefinition";
            ltd.Description = "Default LinkTypeDefinition.";
            ltd.RuntimeType = typeof(LinkType);
            ltd.ViewModelRuntimeType = typeof(LinkVM);
            ltd.ViewRuntimeType = typeof(LinkView);
            ltd.ModelRuntimeType = typeof(Link);
            ltd.HostType = DrawingHostType.DrawingCanvas;
            ltd.CreationLayoutType = LinkLayoutType.StraightLine;
            ltd.RenderingLayoutType = LinkLayoutType.StraightLine;
            // 1 is above the node ZLevel of 0, so links draw over nodes.
            ltd.ZLevel = 1;

            // NodeCardinality and LinkConnectability using respective NodeTypeDefinitions
            NodeCardinality srcc = new NodeCardinality(ntd, new Cardinality(0, UInt32.MaxValue));
            NodeCardinality trgc = new NodeCardinality(ntd, new Cardinality(0, UInt32.MaxValue));
            LinkConnectability lc = new LinkConnectability(srcc, trgc);

            // adding the LinkConnectability to the LinkTypeDefinition
            ltd.Connectabilities.Add(lc);
            // The lists are filled directly instead of through AddNodeTypeDefinition and
            // AddLinkTypeDefinition; the effect is the same.
            gtd.NodeTypeDefs.Add(ntd);
            gtd.LinkTypeDefs.Add(ltd);

            // adding the GraphTypeDefinition to the ModelTypeDefinition
            mtd.AddGraphTypeDefinition(gtd);

            return mtd;
        }

        /// <summary>
        /// Gets the ModelTypeDefinition this ModelType is created from.
        /// </summary>
        public ModelTypeDefinition TypeDefinition 
        {
            get { return typeDefinition; }
        }

        /// <summary>
        /// Gets the 'dictionary' of GraphTypes in this model. Contains the same keys as the
        /// 'dictionary' of GraphTypeDefinitions maintained within this model's ModelTypeDefinition,
        /// and maps to GraphType objects representing the types of graphs available for this
        /// ModelType.
        /// </summary>
        public Dictionary<string, GraphType> GraphTypes 
        { 
            get { return graphTypes; } 
        }

        /// <summary>
        /// Checks if a graph of a given type can be added to models of this type.
        /// A message explaining why the graph could not be added is added to the messages list.
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        public virtual bool CanAddGraph(GraphVM graph, ref List<string> messages)
        {
            bool result = true;

            // check if the given graph type is defined in this model
            if (!GraphTypes.ContainsValue(graph.GraphType))
            {
                result = false;
                messages.Add("The GraphType " + graph.GraphType.TypeDefinition.Name
                    + " is not defined within the ModelType " + TypeDefinition.Name + ".");
            }

            return result;
        }

        /// <summary>
        /// Checks if a node of a given type can be added to the given graph.
        /// A message explaining why the node could not be added is added to the messages list.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="graph"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        public virtual bool CanAddNode(NodeVM node, GraphVM graph, ref List<string> messages)
        {
            bool result = true;

            // check if the given node can be added to graphs of graphType's type
            result = result && graph.GraphType.CanAddNode(node, ref messages);
            return result;
        }

        /// <summary>
        /// Checks if the source and target nodes can be connected via a link of the specified type.
        /// A message explaining why the nodes could not be connected is added to the messages list.
        /// </summary>
        /// <param name="linkType"></param>
        /// <param name="graph"></param>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        public virtual bool CanAddLink(LinkType linkType, GraphVM graph, NodeVM source, NodeVM target, ref List<string> messages)
        {
            bool result = true;
            // check if the given linkType can be added to graphs of graphType's type
            result = result && graph.GraphType.CanAddLink(linkType, source, target, ref messages);
            result = result && graph.CanAddLink(linkType, source, target, ref messages);
            return result;
        }

        /// <summary>
        /// Checks if a link of the given type can be added to the graph of the given type with
        /// source and target nodes of the specified types.
        /// A message explaining why the link could not be added is added to the messages list.
        /// </summary>
        /// <param name="linkType"></param>
        /// <param name="sourceType"></param>
        /// <param name="targetType"></param>
        /// <param name="graphType"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        public virtual bool CanAddLinkOfType(LinkType linkType, NodeType sourceType, NodeType targetType, GraphType graphType, ref List<string> messages) 
        {
            return graphType.CanAddLinkOfType(linkType, sourceType, targetType, ref messages);
        }

        /// <summary>
        /// Checks if the given node can be deleted from the given graph.
        /// A message explaining why the node could not be deleted is added to the messages list.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="graph"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        public virtual bool CanDeleteNode(NodeVM node, GraphVM graph, ref List<string> messages)
        {
            bool result = true;

            // check if the given node can be deleted from graphs of graphType's type
            result = result && graph.GraphType.CanDeleteNode(node, ref messages);

            return result;
        }

        /// <summary>
        /// Checks if the given link can be deleted from the given graph.
        /// A message explaining why the link could not be deleted is added to the messages list.
        /// </summary>
        /// <param name="link"></param>
        /// <param name="graph"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        public virtual bool CanDeleteLink(LinkVM link, GraphVM graph, ref List<string> messages)
        {
            bool result = true;

            // check if the given link can be deleted from graphs of graphType's type
            result = result && graph.GraphType.CanDeleteLink(link, ref messages);

            return result;
        }

        /// <summary>
        /// Determines if this ModelType can contain a GraphType
        /// with the given key
        /// </summary>
        /// <param name="key">
        /// The key as entered in the GraphType attribute of your GraphView in the GraphicalEditor editor declaration.
        /// This key maps to the xml-element GraphTypeDefinition's name-attribute 
        /// </param>
        /// <returns>
        /// True if a GraphType with the given key is contained in this ModelType
        /// </returns>
        public bool ContainsGraphType(string key)
        {
            return GraphTypes.ContainsKey(key);
        }

        /// <summary>
        /// Determines if this ModelType contains the given GraphType.
        /// </summary>
        /// <param name="graphType"></param>
        /// <returns>
        /// True if the given GraphType is contained in this ModelType
        /// </returns>
        public bool ContainsGraphType(GraphType graphType)
        {
            return GraphTypes.ContainsValue(graphType);
        }

        /// <summary>
        /// Gets a GraphType corresponding to the given key or null if no such GraphType exists
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public GraphType GetGraphType(string key)
        {
            GraphType gt = null;
            if (GraphTypes.ContainsKey(key))
            {
                gt = GraphTypes[key];
            }
            return gt;
        }

        /// <summary>
        /// Determines if any GraphType in this ModelType can contain a NodeType
        /// with the given key
        /// </summary>
        /// <param name="key"></param>
        /// <returns>
        /// True if a NodeType with the given key is contained in any GraphType within this ModelType
        /// </returns>
        public bool ContainsNodeType(string key)
        {
            bool result = false;
            // Iteration follows dictionary order, so when several graph types share a key, which
            // one matches first is not specified.
            foreach (GraphType gt in GraphTypes.Values)
            {
                if (gt.ContainsNodeType(key))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Determines if any GraphType in this ModelType contains the given NodeType.
        /// </summary>
        /// <param name="nodeType"></param>
        /// <returns>
        /// True if the given nodeType is contained in any GraphType within this ModelType
        /// </returns>
        public bool ContainsNodeType(NodeType nodeType)
        {
            bool result = false;
            foreach (GraphType gt in GraphTypes.Values)
            {
                if (gt.ContainsNodeType(nodeType))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Gets a NodeType corresponding to the given key or null if no such NodeType exists in any GraphType
        /// within this model.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public NodeType GetNodeType(string key)
        {
            NodeType nt = null;
            // With shared keys across graph types, the first graph type that holds the key wins,
            // and only one such NodeType is returned.
            foreach (GraphType gt in GraphTypes.Values)
            {
                nt = gt.GetNodeType(key);
                if (nt != null)
                {
                    break;
                }
            }
            return nt;
        }

        /// <summary>
        /// Determines if any GraphType within this ModelType can contain a LinkType
        /// with the given key
        /// </summary>
        /// <param name="key"></param>
        /// <returns>
        /// True if a LinkType with the given key is contained in any GraphType within this ModelType
        /// </returns>
        public bool ContainsLinkType(string key)
        {
            bool result = false;
            foreach (GraphType gt in GraphTypes.Values)
            {
                if (gt.ContainsLinkType(key))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Determines if any GraphType within this ModelType contains the given LinkType.
        /// </summary>
        /// <param name="linkType"></param>
        /// <returns>
        /// True if the given linkType is contained in any GraphType within this ModelType
        /// </returns>
        public bool ContainsLinkType(LinkType linkType)
        {
            bool result = false;
            foreach (GraphType gt in GraphTypes.Values)
            {
                if (gt.ContainsLinkType(linkType))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Gets a LinkType corresponding to the given key or null if no such LinkType exists
        /// in any GraphType within this model.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public LinkType GetLinkType(string key)
        {
            LinkType lt = null;
            foreach (GraphType gt in GraphTypes.Values) 
            {
                lt = gt.GetLinkType(key);
                if (lt != null)
                {
                    break;
                }
            }
            return lt;
        }

        /// <summary>
        /// Checks if in any GraphType contained in this ModelType 
        /// a NodeType or LinkType with the given key exists, returns
        /// it if so, and null otherwise
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public ElementType GetElementType(string key)
        {
            ElementType result = null;
            // Within each graph type, node types take priority over link types.
            foreach (GraphType gt in GraphTypes.Values)
            {
                result = gt.GetElementType(key);
                if (result != null)
                {
                    break;
                }
            }
            return result;
        }
    }
}
