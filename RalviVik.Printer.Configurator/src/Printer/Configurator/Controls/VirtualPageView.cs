/*
 * A node view that only sets its own default style key. The node and graph-view constructors chain
 * back to the parameterless one, so the key is set before the node or graph view is assigned.
 */
using System.Windows.Controls;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Printer.Configurator.Model;
using System.Windows;
using Telerik.Windows.Controls;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
    public class VirtualPageView : NodeView
    {
        #region Constructors

        public VirtualPageView()
        {
            DefaultStyleKey = typeof(VirtualPageView);
        }

        public VirtualPageView(NodeVM node)
            : this()
        {
            Node = node;
        }

        public VirtualPageView(NodeVM node, GraphView graphView)
            : this(node)
        {
            GraphView = graphView;
        }

        #endregion
    }
}
