/*
 * A zone view that only sets its own default style key. Every other constructor chains to the
 * parameterless one, so the key is set before a node, graph view or creation-animation flag is
 * assigned.
 */
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
    public class ColumnZoneView :  ZoneView
    {
        #region Constructors
        public ColumnZoneView()
        {
            DefaultStyleKey = typeof(ColumnZoneView);
        }

        public ColumnZoneView(bool useAsCreationAnimation) 
            : this()
        {
            UseAsCreationAnimation = useAsCreationAnimation;
        }

        public ColumnZoneView(NodeVM node)
            : this()
        {
            Node = node;
        }

        /// <summary>
        /// The graph view is assigned after the node, because this constructor chains through the
        /// node constructor.
        /// </summary>
        public ColumnZoneView(NodeVM node, GraphView graphView)
            : this(node)
        {
            GraphView = graphView;
        }

        #endregion
    }
}
