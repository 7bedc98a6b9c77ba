/*
 * A zone view that only sets its own default style key. Every other constructor chains to the
 * parameterless one, so the key is set before a node, graph view or creation-animation flag is
 * assigned.
 */
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
    public class MetaTextZoneView : ZoneView
    {

        #region Constructors

        public MetaTextZoneView()
        {
           
            DefaultStyleKey = typeof(MetaTextZoneView);
        }

        public MetaTextZoneView(bool useAsCreationAnimation) : this()
        {
            UseAsCreationAnimation = useAsCreationAnimation;
        }

        public MetaTextZoneView(NodeVM node) : this()
        {
            Node = node;
        }

        /// <summary>
        /// The node is assigned through the chained constructor before the graph view.
        /// </summary>
        public MetaTextZoneView(NodeVM node, GraphView graphView) : this(node)
        {
            GraphView = graphView;
        }

        #endregion

    }
}
