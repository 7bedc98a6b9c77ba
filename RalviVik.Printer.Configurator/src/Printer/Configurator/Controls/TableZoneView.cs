/*
 * A zone view that only sets its own default style key. Every other constructor chains to the
 * parameterless one, so the key is set before a node, graph view or creation-animation flag is
 * assigned.
 */
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
    public class TableZoneView : ZoneView
    {
        #region Constructors
        public TableZoneView()
        {
            DefaultStyleKey = typeof(TableZoneView);
        }

        public TableZoneView(bool useAsCreationAnimation)
            : this()
        {
            UseAsCreationAnimation = useAsCreationAnimation;
        }

        public TableZoneView(NodeVM node)
            : this()
        {
            Node = node;
        }

        public TableZoneView(NodeVM node, GraphView graphView)
            : this(node)
        {
            GraphView = graphView;
        }

        #endregion
    }
}
