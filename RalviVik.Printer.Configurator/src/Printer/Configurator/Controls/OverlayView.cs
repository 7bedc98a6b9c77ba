/*
 * A node view that only sets its own default style key. The node and graph-view constructors chain
 * back to the parameterless one, so the key is always set first.
 */
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
    public class OverlayView : NodeView
    {

        #region Constructors

        public OverlayView()
        {
            DefaultStyleKey = typeof(OverlayView);
        }

        public OverlayView(NodeVM node)
            : this()
        {
            Node = node;
        }

        public OverlayView(NodeVM node, GraphView graphView)
            : this(node)
        {
            GraphView = graphView;
        }

        #endregion     
        
    }
}
