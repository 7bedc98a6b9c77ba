/*
 * A zone view that only sets its own default style key. Every other constructor chains to the
 * parameterless one, so the key is set before a node, graph view or creation-animation flag is
 * assigned.
 */
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
    public class MetaDateZoneView : ZoneView
    {
        #region Constructors

        public MetaDateZoneView() 
        {
            DefaultStyleKey = typeof(MetaDateZoneView);
        }

        public MetaDateZoneView(bool useAsCreationAnimation)
            : this()
        {
            UseAsCreationAnimation = useAsCreationAnimation;
        }

        public MetaDateZoneView(NodeVM node)
            : this()
        {
            Node = node;
        }

        /// <summary>
        /// The node is assigned through the chained constructor before the graph view.
        /// </summary>
        public MetaDateZoneView(NodeVM node, GraphView graphView)
            : this(node)
        {
            GraphView = graphView;
        }

        #endregion
    }
}
