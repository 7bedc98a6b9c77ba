/*
 * Node view for a value target. It keeps the terminal points of its occupied anchors in the
 * editor's root-canvas coordinates and forwards mouse events from its mouse-sensitive part to a
 * FieldExpander. AttachMouseEventHandlers subscribes five handlers and stores the expander.
 * DetachMouseEventHandlers unsubscribes them and allows a later attach to store a new expander.
 * Each handler does nothing while no expander is stored. NodeKey holds a caller-supplied key
 * unchanged.
 */
namespace RalviVik.Silverlight.SmartConnectEditor
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using RalviVik.Silverlight.GraphicalEditing;

    public class ValueTargetView : NodeView
    {
        #region fields

        /// <summary>
        /// Opaque key, only stored and returned by NodeKey.
        /// </summary>
        object nodeKey;
        SCConfigurator.Controls.Tabsheets.FieldExpander fieldExpander = null;
        /// <summary>
        /// Set by attach and cleared by detach, so repeated attach calls do not subscribe the same
        /// handlers twice.
        /// </summary>
        bool mouseEventHandlersAttached = false;
        #endregion

        #region constructor
        public ValueTargetView()
        {
            this.DefaultStyleKey = typeof(ValueTargetView);
        }
        #endregion

        #region public properties

        public object NodeKey
        {
            get
            {
                return this.nodeKey;
            }
            set
            {
                this.nodeKey = value;
            }
        }
        #endregion

        #region public members

        /// <summary>
        /// Maps the top-left corner (0, 0) of each anchor's terminal point part into the editor's
        /// root canvas. For example, a part whose corner lies 120 px right of and 40 px below the
        /// canvas origin gets TerminalPoint (120, 40).
        /// </summary>
        public override void UpdateAnchorTerminalPoints()
        {
            foreach (AnchorGroup ag in this.AnchorGroups)
            {
                foreach (Anchor anc in ag.AnchorContainerPart.Children)
                {
                    // Unoccupied anchors, anchors without a terminal point part, and any anchor
                    // handled while the editor refuses updates all keep their previous
                    // TerminalPoint.
                    if (anc.IsOccupied && anc.TerminalPointPart != null && GraphView.Editor.CanUpdateTargetAnchorTerminalPoints())
                    {
                        GeneralTransform gt = anc.TerminalPointPart.TransformToVisual(GraphView.Editor.RootCanvasPart);
                        anc.TerminalPoint = gt.Transform(new Point(0, 0));
                    }
                }
            }
        }
        #endregion

        #region private helpers

        private StackPanel FindStackPanel()
        {
            StackPanel returnme = null;
            DependencyObject p = VisualTreeHelper.GetParent(this);
            while (p != null && !(p is StackPanel))
            {
                p = VisualTreeHelper.GetParent(p);
            }

            if (p is StackPanel)
            {
                returnme = p as StackPanel;
            }

            return returnme;
        }
        #endregion

        /// <summary>
        /// Only the first call since construction or the last detach attaches handlers and stores
        /// the expander; later calls keep that expander even if a different one is passed.
        /// </summary>
        public void AttachMouseEventHandlers(SCConfigurator.Controls.Tabsheets.FieldExpander fldExpander)
        {
            if (mouseEventHandlersAttached == false)
            {
                this.MouseSensitivePart.MouseLeftButtonDown += new MouseButtonEventHandler(MouseSensitivePart_MouseLeftButtonDown);
                this.MouseSensitivePart.MouseLeftButtonUp += new MouseButtonEventHandler(MouseSensitivePart_MouseLeftButtonUp);
                this.MouseSensitivePart.MouseEnter += new MouseEventHandler(MouseSensitivePart_MouseEnter);
                this.MouseSensitivePart.MouseLeave += new MouseEventHandler(MouseSensitivePart_MouseLeave);
                this.MouseSensitivePart.MouseMove += new MouseEventHandler(MouseSensitivePart_MouseMove);
                fieldExpander = fldExpander;
                mouseEventHandlersAttached = true;
            }
        }

        public void DetachMouseEventHandlers()
        {
            // Removing a handler that was never added does nothing, so detaching without a prior
            // attach is harmless. fieldExpander keeps the old expander until the next attach
            // replaces it.
            this.MouseSensitivePart.MouseLeftButtonDown -= MouseSensitivePart_MouseLeftButtonDown;
            this.MouseSensitivePart.MouseLeftButtonUp -= MouseSensitivePart_MouseLeftButtonUp;
            this.MouseSensitivePart.MouseEnter -= MouseSensitivePart_MouseEnter;
            this.MouseSensitivePart.MouseLeave -= MouseSensitivePart_MouseLeave;
            this.MouseSensitivePart.MouseMove -= MouseSensitivePart_MouseMove;
            mouseEventHandlersAttached = false;
        }

        /// <summary>
        /// This handler and the four below pass the original sender and arguments unchanged to the
        /// stored expander.
        /// </summary>
        private void MouseSensitivePart_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (fieldExpander != null)
            {
                fieldExpander.ValueTargetViewMouseLeftButtonDown(sender, e);
            }
        }

        private void MouseSensitivePart_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (fieldExpander != null)
            {
                fieldExpander.ValueTargetViewMouseLeftButtonUp(sender, e);
            }
        }

        private void MouseSensitivePart_MouseEnter(object sender, MouseEventArgs e)
        {
            if (fieldExpander != null)
            {
                fieldExpander.ValueTargetViewMouseEnter(sender, e);
            }
        }

        private void MouseSensitivePart_MouseLeave(object sender, MouseEventArgs e)
        {
            if (fieldExpander != null)
            {
                fieldExpander.ValueTargetViewMouseLeave(sender, e);
            }
        }

        private void MouseSensitivePart_MouseMove(object sender, MouseEventArgs e)
        {
            if (fieldExpander != null)
            {
                fieldExpander.ValueTargetViewMouseMove(sender, e);
            }
        }
    }
}
