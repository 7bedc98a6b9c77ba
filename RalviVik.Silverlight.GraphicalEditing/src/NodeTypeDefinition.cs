using System;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Contains the type definition for nodes in a GraphicalEditor project: sizes, the offsets used
    /// when placing and positioning nodes, and the run-time types of the NodeType, NodeVM and
    /// NodeView built for it, which are validated when set.
    /// </summary>
    public class NodeTypeDefinition : ElementTypeDefinition
    {
        private double defaultWidth;
        private double defaultHeight;
        private double minWidth = 9;
        private double minHeight = 9;
        private double placementOffsetX;
        private double placementOffsetY;
        private double positionOffsetX;
        private double positionOffsetY;

        public NodeTypeDefinition(string key) : base(key)
        {
        }

        /// <summary>
        /// Validates that the given type is NodeType or a non-abstract type derived from it.
        /// </summary>
        public override Type RuntimeType
        {
            get { return base.RuntimeType; }
            set
            {
                if ((value == typeof(NodeType) || value.IsSubclassOf(typeof(NodeType))) && !value.IsAbstract)
                {
                    runtimeType = value;
                }
                else
                {
                    throw new ModelTypeException("The RuntimeType specified by NodeTypeDefinition " + Name +
                        " must be NodeType or a (non-abstract) type derived from it.");
                }
            }
        }

        /// <summary>
        /// Validates that the given type is NodeVM or a type derived from it.
        /// </summary>
        public override Type ViewModelRuntimeType
        {
            get { return base.ViewModelRuntimeType; }
            set
            {
                if (value == typeof(NodeVM) || value.IsSubclassOf(typeof(NodeVM)))
                {
                    viewModelRuntimeType = value;
                }
                else
                {
                    throw new ModelTypeException("The ViewModelRuntimeType specified by NodeTypeDefinition " + Name +
                        " must be NodeVM or a type derived from it.");
                }
            }
        }

        /// <summary>
        /// Validates that the given type is NodeView or a type derived from it.
        /// </summary>
        public override Type ViewRuntimeType
        {
            get { return base.ViewRuntimeType; }
            set
            {
                if (value == typeof(NodeView) || value.IsSubclassOf(typeof(NodeView)))
                {
                    viewRuntimeType = value;
                }
                else
                {
                    throw new ModelTypeException("The ViewRuntimeType specified by NodeTypeDefinition " + Name +
                        " must be NodeView or a type derived from it.");
                }
            }
        }

        public double DefaultWidth { get { return defaultWidth; } set { defaultWidth = value; } }
        public double DefaultHeight { get { return defaultHeight; } set { defaultHeight = value; } }
        public double MinWidth { get { return minWidth; } set { minWidth = value; } }
        public double MinHeight { get { return minHeight; } set { minHeight = value; } }

        /// <summary>
        /// Offset from the mouse position to a newly placed node's top left
        /// </summary>
        public double PlacementOffsetX { get { return placementOffsetX; } set { placementOffsetX = value; } }
        public double PlacementOffsetY { get { return placementOffsetY; } set { placementOffsetY = value; } }

        /// <summary>
        /// Offset between a node's model position and its position on the canvas
        /// </summary>
        public double PositionOffsetX { get { return positionOffsetX; } set { positionOffsetX = value; } }
        public double PositionOffsetY { get { return positionOffsetY; } set { positionOffsetY = value; } }
    }
}
