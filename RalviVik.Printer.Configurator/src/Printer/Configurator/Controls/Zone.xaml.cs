/*
 * An abstract NodeView base for zone controls. Its constructors pass a node or graph view on to
 * NodeView, and its GetParts and AddPieces overrides do nothing beyond calling the base versions.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
    public abstract class ZoneView : NodeView
    {
        public ZoneView()
        {
        }

        public ZoneView(NodeVM node)
            : base(node)
        {
        }

        public ZoneView(GraphView graphView)
            : base(graphView)
        {
        }

        protected override void GetParts()
        {
            base.GetParts();
        }

        protected override void AddPieces()
        {
            base.AddPieces();
        }
    }
}
