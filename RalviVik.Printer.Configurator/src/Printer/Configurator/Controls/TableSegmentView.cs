/*
 * A table zone view with its own style key. Every constructor chains to the parameterless one,
 * which itself runs the TableZoneView constructor first.
 */
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
    public class TableSegmentView : TableZoneView
    {
        #region Constructors
        public TableSegmentView()
        {
            // This replaces the key that the TableZoneView constructor has just set.
            DefaultStyleKey = typeof(TableSegmentView);
        }

        public TableSegmentView(bool useAsCreationAnimation)
            : this()
        {
            UseAsCreationAnimation = useAsCreationAnimation;
        }

        public TableSegmentView(NodeVM node)
            : this()
        {
            Node = node;
        }

        public TableSegmentView(NodeVM node, GraphView graphView)
            : this(node)
        {
            GraphView = graphView;
        }

        #endregion
    }
}
