using System;
using System.Collections.Generic;
using System.Linq;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Contains the type definition for a graph within a model in a GraphicalEditor project.
    /// 
    /// Each graph has a string key acting as its identifier - these keys are also
    /// used to identify NodeTypes and LinkTypes contained in graphs.
    /// 
    /// Graphs don't instantitate Node and Link instances of any type defined for them whatsoever, but rather
    /// specify which types of node and link are valid for production at runtime by some ModelType instance.
    /// 
    /// Objects of this class should be loaded from a configuration file at runtime, which
    /// has to contain a structural type definition for every Graph contained in any project.
    /// 
    /// To enable custom GraphType descendants and GraphTypeView and GraphTypeViewModel descendants,
    /// this class implements the respective Type properties of its base class TypeDefinition.
    /// 
    /// To be created, this type definition always depends on a ModelTypeDefinition 
    /// specifying a valid RuntimeType for this Definition's GraphType instances. In
    /// addition, ViewType and ViewModelType properties specifying the run-time type of the
    /// GraphView and GraphViewModel instances must be specified. 
    /// These values get validated when set, and an exception is thrown when they are incorrect. 
    /// </summary>
    public class GraphTypeDefinition : TypeDefinition
    {
        /// <summary>
        /// Back reference to the owning model definition.
        /// </summary>
        private ModelTypeDefinition modelTypeDef;
        private List<NodeTypeDefinition> nodeTypeDefs;
        private List<LinkTypeDefinition> linkTypeDefs;

        private List<double> zoomLevels;
        private double defaultZoomLevel;

        /// <summary>
        /// The body constructor; it is used by ModelTypeDefinition to create
        /// GraphTypeDefinitions from XML.
        /// </summary>
        /// <param name="key">Key corresponding to the XML-elements 'name'-attribute</param>
        /// <param name="modelTypeDef">The ModelTypeDefinition containing this GraphTypeDefinition</param>
        public GraphTypeDefinition(string key, ModelTypeDefinition modelTypeDef) : base(key)
        {
            this.modelTypeDef = modelTypeDef;
            nodeTypeDefs = new List<NodeTypeDefinition>();
            linkTypeDefs = new List<LinkTypeDefinition>();
            // Starts with one level, 1.0, so a definition that is never configured still has a
            // valid default zoom.
            zoomLevels = new List<double>();
            zoomLevels.Add(1.0);
            defaultZoomLevel = 1.0;
        }

        /// <summary>
        /// Gets the ModelTypeDefinition this GraphTypeDefinition instance originates from
        /// </summary>
        public ModelTypeDefinition ModelTypeDef 
        {
            get { return modelTypeDef; }
        }

        /// <summary>
        /// Gets/sets the run-time type of this GraphTypeDefinition.
        /// 
        /// Validates that the given type is a GraphType or type derived from it,
        /// and throws an exception if the given type is not valid. Only the
        /// RuntimeType is validated.
        /// </summary>
        public override Type RuntimeType
        {
            get
            {
                return base.RuntimeType;
            }
            set
            {
                // Abstract types pass this check but would fail later in Activator.CreateInstance
                // inside ModelType.
                if (value == typeof(GraphType) || value.IsSubclassOf(typeof(GraphType)))
                {
                    runtimeType = value;
                }
                else
                {
                    throw new ModelTypeException("The RuntimeType specified by GraphTypeDefinition " + Name +
                        " must be GraphType or a type derived from it.");
                }
            }
        }

        /// <summary>
        /// Gets/sets the run-time type of the GraphViewModel created by GraphType's instantiate method.
        /// 
        /// Validates that the given type is a GraphViewModel or type derived from it,
        /// and throws an exception if the given type is not valid.
        /// </summary>
        public override Type ViewModelRuntimeType
        {
            get
            {
                return base.ViewModelRuntimeType;
            }
            set
            {
                if (value == typeof(GraphVM) || value.IsSubclassOf(typeof(GraphVM)))
                {
                    viewModelRuntimeType = value;
                }
                else
                {
                    throw new ModelTypeException("The ModelRuntimeType specified by GraphTypeDefinition " + Name +
                        " must be Graph or a type derived from it.");
                }
            }
        }

        /// <summary>
        /// Gets/sets the run-time type of the GraphView created by GraphTypes's instantiate method.
        /// 
        /// Validates that the given type is a GraphView or type derived from it,
        /// and throws an exception if the given type is not valid.
        /// </summary>
        public override Type ViewRuntimeType
        {
            get
            {
                return base.ViewRuntimeType;
            }
            set
            {
                if (value == typeof(GraphView) || value.IsSubclassOf(typeof(GraphView)))
                {
                    viewRuntimeType = value;
                }
                else
                {
                    throw new ModelTypeException("The ViewRuntimeType specified by GraphTypeDefinition " + Name +
                        " must be GraphView or a type derived from it.");
                }
            }
        }

        /// <summary>
        /// Gets the list of NodeTypeDefinition contained in this GraphTypeDefinition.
        /// </summary>
        public List<NodeTypeDefinition> NodeTypeDefs
        {
            // The live list is returned, so adding through it is the same as calling
            // AddNodeTypeDefinition; neither checks for duplicate keys, which are caught later
            // when GraphType is built.
            get { return nodeTypeDefs; }
        }

        /// <summary>
        /// Gets the list of LinkTypeDefinitions contained in this GraphTypeDefinition.
        /// </summary>
        public List<LinkTypeDefinition> LinkTypeDefs
        {
            get { return linkTypeDefs; }
        }

        /// <summary>
        /// Adds the given NodeTypeDefinition to this GraphTypeDefinition.
        /// </summary>
        /// <param name="ntd"></param>
        public void AddNodeTypeDefinition(NodeTypeDefinition ntd)
        {
            nodeTypeDefs.Add(ntd);
        }

        /// <summary>
        /// Adds the given LinkTypeDefinition to this GraphTypeDefinition.
        /// </summary>
        /// <param name="ltd"></param>
        public void AddLinkTypeDefinition(LinkTypeDefinition ltd)
        {
            linkTypeDefs.Add(ltd);
        }

        /// <summary>
        /// Gets the list of zoomLevels available in graphs of this type.
        /// The zoomLevels are sorted when the list is set.
        /// </summary>
        public List<double> ZoomLevels 
        {
            get { return zoomLevels; }
            // The list is stored as Sorter returns it. DefaultZoomLevel is not rechecked, so a new
            // list may leave the default missing from it.
            set { zoomLevels = Sorter.SortDoubles(value); }
        }

        /// <summary>
        /// Gets the current default zoom level. This zoom level is used
        /// in functions relying on a default zoom level.
        /// 
        /// If the given value is not contained in the zoomLevels list,
        /// it is added to it in sorted order.
        /// </summary>
        public double DefaultZoomLevel
        {
            get { return defaultZoomLevel; }
            set 
            {
                // Exact double equality, so a value such as 0.3 computed by arithmetic may not
                // match a stored 0.3 and gets added a second time.
                if (!ZoomLevels.Contains(value))
                {
                    // The list is changed in place, so anyone holding the list returned by
                    // ZoomLevels sees the inserted level.
                    Sorter.AddDoubleSorted(ZoomLevels, value);
                }
                defaultZoomLevel = value;
            }
        }

    }
}
