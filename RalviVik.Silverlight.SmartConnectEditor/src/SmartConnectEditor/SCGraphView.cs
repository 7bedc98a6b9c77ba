namespace RalviVik.Silverlight.SmartConnectEditor
{
    using System.Windows;
    using RalviVik.Silverlight.GraphicalEditing;

    /// <summary>
    /// The graph view of the SmartConnect editor (the screenshot with its zones, anchors and button): it knows
    /// the selected zone and connection, and hides or shows the link ends that point into the fields panel.
    /// Written from its callers (SmartConnectEditor, ExpanderItemsControl, 009's SCModelType).
    /// </summary>
    public class SCGraphView : GraphView
    {
        public SCGraphView()
        {
        }

        public SCGraphView(GraphicalEditor editor)
            : base(editor)
        {
        }

        public SCGraphView(GraphicalEditor editor, GraphVM graph)
            : base(editor, graph)
        {
        }

        /// <summary>The selected zone, or null when no zone is selected.</summary>
        public ZoneView SelectedZone
        {
            get { return SelectedElementView as ZoneView; }
        }

        /// <summary>The selected connection, or null when no connection is selected.</summary>
        public SmartConnectionView SelectedConnection
        {
            get { return SelectedElementView as SmartConnectionView; }
        }

        /// <summary>Shows the target symbols of all links again (the fields tab is back).</summary>
        public void ShowTargetSymbols()
        {
            foreach (LinkView linkView in LinkViews)
            {
                if (linkView.TargetSymbolPart != null)
                {
                    linkView.TargetSymbolPart.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>Moves the target ends of all links to the given x and hides their target symbols.</summary>
        public void HideTargetSymbols(double newEndPointX)
        {
            MoveTargetAnchorTerminalPointsX(newEndPointX);
            foreach (LinkView linkView in LinkViews)
            {
                if (linkView.TargetSymbolPart != null)
                {
                    linkView.TargetSymbolPart.Visibility = Visibility.Collapsed;
                }
            }
        }
    }
}
