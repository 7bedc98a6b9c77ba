/*
 * Turns one model type definition into a table of graph types and a table of link layouters, both
 * keyed by definition key, and searches across the graph types for node, link and element types.
 * Graph types are built first, and each receives this instance while the layouter table is still
 * unassigned. Layouters are created by reflection from the runtime type each definition names. A
 * separate static method hands out a fresh built-in layouter for a layout type, independent of the
 * defined ones.
 */
using System;
using System.Collections.Generic;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// Holds the graph types and link layouters of one ModelTypeDefinition, keyed by their
    /// definition keys, and answers type lookups across all of its graph types.
    /// </summary>
    public class ModelType
    {
        private ModelTypeDefinition typeDefinition;
        private Dictionary<string, GraphType> graphTypes;
        private Dictionary<string, ILinkLayouter> linkLayouters;

        public ModelType(ModelTypeDefinition typeDefinition)
        {
            this.typeDefinition = typeDefinition;

            graphTypes = new Dictionary<string, GraphType>();
            if (typeDefinition.GraphTypeDefs != null)
            {
                foreach (GraphTypeDefinition gtd in typeDefinition.GraphTypeDefs)
                {
                    // Unlike the layouter loop below, a repeated graph type key is an error here.
                    if (graphTypes.ContainsKey(gtd.Key))
                    {
                        throw new ModelTypeException("A GraphType with the key " + gtd.Key
                            + " is already registered in this ModelType.");
                    }
                    graphTypes.Add(gtd.Key, new GraphType(gtd, this));
                }
            }

            // Each layouter runtime type needs a constructor taking its definition.
            linkLayouters = new Dictionary<string, ILinkLayouter>();
            if (typeDefinition.LinkLayouterDefs != null)
            {
                foreach (LinkLayouterDefinition lld in typeDefinition.LinkLayouterDefs)
                {
                    ILinkLayouter layouter = null;
                    if (lld.RuntimeType != null)
                    {
                        // The definition is passed as the single constructor argument; if the
                        // created object is not an ILinkLayouter, the as cast leaves layouter
                        // null.
                        layouter = Activator.CreateInstance(lld.RuntimeType, new object[] { lld }) as ILinkLayouter;
                    }
                    // The indexer overwrites, so a repeated layouter key keeps the last
                    // definition, and a definition without a runtime type still registers its key
                    // with a null layouter.
                    linkLayouters[lld.Key] = layouter;
                }
            }
        }

        public ModelTypeDefinition TypeDefinition
        {
            get { return typeDefinition; }
        }

        public Dictionary<string, GraphType> GraphTypes
        {
            get { return graphTypes; }
        }

        /// <summary>
        /// A new layouter for the layout type; every value other than Orthogonal lays out a
        /// straight line.
        /// </summary>
        public static ILinkLayouter GetLinkLayouter(LinkLayoutType layoutType)
        {
            ILinkLayouter linkLayouter = new StraightLineLinkLayouter();
            if (layoutType == LinkLayoutType.Orthogonal)
            {
                linkLayouter = new OrthogonalLinkLayouter();
            }
            return linkLayouter;
        }

        /// <summary>
        /// The layouter defined under the key, or null.
        /// </summary>
        public ILinkLayouter GetLinkLayouter(string key)
        {
            // An absent key and a key registered with a null layouter both return null; otherwise
            // every caller gets the same instance created in the constructor.
            ILinkLayouter linkLayouter = null;
            if (key != null)
            {
                linkLayouters.TryGetValue(key, out linkLayouter);
            }
            return linkLayouter;
        }

        public GraphType GetGraphType(string key)
        {
            GraphType graphType = null;
            if (key != null)
            {
                graphTypes.TryGetValue(key, out graphType);
            }
            return graphType;
        }

        /// <summary>
        /// The first graph type holding the key wins.
        /// </summary>
        public NodeType GetNodeType(string key)
        {
            // A null key or an empty graph type table gives null, since every graph type guards
            // its own lookup.
            foreach (GraphType gt in graphTypes.Values)
            {
                NodeType nt = gt.GetNodeType(key);
                if (nt != null)
                {
                    return nt;
                }
            }
            return null;
        }

        public LinkType GetLinkType(string key)
        {
            foreach (GraphType gt in graphTypes.Values)
            {
                LinkType lt = gt.GetLinkType(key);
                if (lt != null)
                {
                    return lt;
                }
            }
            return null;
        }

        public ElementType GetElementType(string key)
        {
            // Node-over-link priority holds only inside one graph type: if a graph type visited
            // earlier holds a link type X and a later one a node type X, the link type is
            // returned.
            foreach (GraphType gt in graphTypes.Values)
            {
                ElementType et = gt.GetElementType(key);
                if (et != null)
                {
                    return et;
                }
            }
            return null;
        }
    }
}
