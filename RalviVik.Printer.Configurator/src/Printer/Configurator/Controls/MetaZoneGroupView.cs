/*
 * A node view that only sets its own default style key. The node and graph-view constructors chain
 * to the parameterless one, so the key is set before either is assigned.
 */
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
    public class MetaZoneGroupView : NodeView
    {

        #region Constructors

        public MetaZoneGroupView()
        {
            DefaultStyleKey = typeof(MetaZoneGroupView);
        }

        public MetaZoneGroupView(NodeVM node)
            : this()
        {
            Node = node;
        }

        public MetaZoneGroupView(NodeVM node, GraphView graphView)
            : this(node)
        {
            GraphView = graphView;
        }

        #endregion
      
    }
}
