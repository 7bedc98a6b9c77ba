/*
 * Makes one node of a graphical graph editor into a templated control that supports selecting,
 * dragging, resizing from eight edge and corner handles, and acting as source or target of a link
 * being drawn. OnApplyTemplate drives the setup: it fetches the named template parts, installs a
 * scale transform, collects anchor groups, subscribes mouse and key handlers, and reports the node
 * to its GraphView. A gesture starts on mouse down, which records the starting canvas position,
 * size and root-relative mouse point in shared fields. Mouse moves are forwarded as move events or
 * to the GraphView's resize logic, and mouse up compares the end state with those start values.
 * Changes, selection and deletion go out through EventService.Aggregator events rather than direct
 * calls on the model.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.Controls4;
using System.Windows.Threading;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Template contract: a resizable container, a mouse-sensitive area and eight compass-named
    /// resize handles, all optional FrameworkElements, plus the Resized and RejectingConnection
    /// visual states. Each part is looked up by name in GetParts, and every use of a part checks it
    /// for null first, so a template may leave any of them out.
    /// </summary>
    [TemplatePart(Name = "ResizableContainerPART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "W_ResizeHandlePART", Type = typeof(FrameworkElement))]
    [TemplateVisualState(Name = "Resized", GroupName = "CommonStates")]
    [TemplatePart(Name = "NE_ResizeHandlePART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "MouseSensitivePART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "NW_ResizeHandlePART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "N_ResizeHandlePART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "SE_ResizeHandlePART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "E_ResizeHandlePART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "S_ResizeHandlePART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "SW_ResizeHandlePART", Type = typeof(FrameworkElement))]
    [TemplateVisualState(Name = "RejectingConnection", GroupName = "ConnectionStates")]
    public class NodeView : ElementView
    {
        #region Private fields

        /// <summary>
        /// Set while this node is the start of a link being dragged, so that its own mouse enter
        /// and leave do not treat it as a candidate target.
        /// </summary>
        bool isSourceNodeOfDraggedLink;
        /// <summary>
        /// Set only after the model has accepted a link from the dragged source to this node; mouse
        /// up reads it to decide between ending the link here and cancelling it.
        /// </summary>
        bool isTargetNodeOfDraggedLink;
        NodeVM node;
        /// <summary>
        /// Link views attached to this node; the list instances are created once in the
        /// parameterless constructor and only exposed through read-only properties, so callers
        /// change their contents but never replace them.
        /// </summary>
        List<LinkView> incomingLinkViews;
        List<LinkView> outgoingLinkViews;
        /// <summary>
        /// When true, GetParts collapses the resizable container to zero size and
        /// AttachEventHandlers/DetachEventHandlers skip the resize handles, so the view can be
        /// grown from nothing.
        /// </summary>
        bool useAsCreationAnimation = false;
        /// <summary>
        /// Gesture start snapshot shared by node dragging and handle resizing. Position comes from
        /// the ContentPresenter's canvas coordinates, size from the container's
        /// ActualWidth/ActualHeight; mouse up compares against these to decide whether a layout
        /// change is published.
        /// </summary>
        double startCanvasLeft;
        double startCanvasTop;
        double startNodeWidth;
        double startNodeHeight;
        /// <summary>
        /// Start mouse point relative to the application root (GetPosition(null)), so drag deltas
        /// are unaffected by how the canvas is scrolled or scaled.
        /// </summary>
        double startMouseX;
        double startMouseY;
        /// <summary>
        /// Latest root-relative mouse point during a drag; only OnMouseSensitivePartMouseMove
        /// writes and reads it.
        /// </summary>
        double currentMouseX;
        double currentMouseY;
        /// <summary>
        /// Backing flags for the Resized and RejectingConnection visual states; write them through
        /// the properties so GotoState runs.
        /// </summary>
        bool isResized;
        bool isRejectingConnection;
        /// <summary>
        /// Guards against subscribing the resize handle handlers twice, since both
        /// AttachEventHandlers and the IsResizable change callback may try to attach them.
        /// </summary>
        bool resizeHandleEventHandlersAttached;

        // Custom Node Parts
        FrameworkElement resizableContainerPart;
        /// <summary>
        /// Receives the hover, click, drag and link-drop mouse events for the node body.
        /// </summary>
        FrameworkElement mouseSensitivePart;
        /// <summary>
        /// Resize handles named by compass direction; each one drags the matching corner or edge
        /// while the opposite side stays put.
        /// </summary>
        FrameworkElement nw_ResizeHandlePart;
        FrameworkElement n_ResizeHandlePart;
        FrameworkElement ne_ResizeHandlePart;
        FrameworkElement e_ResizeHandlePart;
        FrameworkElement se_ResizeHandlePart;
        FrameworkElement s_ResizeHandlePart;
        FrameworkElement sw_ResizeHandlePart;
        FrameworkElement w_ResizeHandlePart;

        /// <summary>
        /// Created in AddPieces and installed as the container's RenderTransform; stays null when
        /// the template has no resizable container.
        /// </summary>
        ScaleTransform nodeScaleTransform;
        /// <summary>
        /// Filled by GetAnchorGroups from the applied template; UpdateAnchorTerminalPoints walks it
        /// to refresh link end points.
        /// </summary>
        List<AnchorGroup> anchorGroups;

        #endregion

        #region Constructors

        /// <summary>
        /// All other constructors chain here, so the default style key and the three lists always
        /// exist before anything else runs.
        /// </summary>
        public NodeView()
        {
            this.DefaultStyleKey = typeof(NodeView);
            this.anchorGroups = new List<AnchorGroup>();
            this.incomingLinkViews = new List<LinkView>();
            this.outgoingLinkViews = new List<LinkView>();
        }

        /// <summary>
        /// Used for a preview node that starts at zero size; see GetParts.
        /// </summary>
        public NodeView(bool useAsCreationAnimation) : this()
        {
            this.useAsCreationAnimation = useAsCreationAnimation;
        }

        /// <summary>
        /// Sets only the owning GraphView; Node stays null until assigned, and OnApplyTemplate will
        /// report the node to this GraphView.
        /// </summary>
        public NodeView(GraphView container) : this()
        {
            this.GraphView = container;
        }

        /// <summary>
        /// Sets only the view model; GraphView is not set here, so the GraphView-guarded handlers
        /// do nothing until it is assigned.
        /// </summary>
        public NodeView(NodeVM node) : this()
        {
            this.node = node;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Read in GetParts and in Attach/DetachEventHandlers, so it must be set before the
        /// template is applied to take effect.
        /// </summary>
        public bool UseAsCreationAnimation { get { return useAsCreationAnimation; } set { useAsCreationAnimation = value; } }

        /// <summary>
        /// A plain double dependency property registered without metadata, so it defaults to 0.0;
        /// nothing in this class reads it.
        /// </summary>
        public double DefaultCanvasLeft
        {
            get { return (double)GetValue(DefaultCanvasLeftProperty); }
            set { SetValue(DefaultCanvasLeftProperty, value); }
        }

        public static DependencyProperty DefaultCanvasLeftProperty =
            DependencyProperty.Register("DefaultCanvasLeft", typeof(double), typeof(NodeView), null);

        public double DefaultCanvasTop
        {
            get { return (double)GetValue(DefaultCanvasTopProperty); }
            set { SetValue(DefaultCanvasTopProperty, value); }
        }

        public static DependencyProperty DefaultCanvasTopProperty =
            DependencyProperty.Register("DefaultCanvasTop", typeof(double), typeof(NodeView), null);

        /// <summary>
        /// Registered without metadata, so it defaults to false. On mouse down it chooses between
        /// starting a drag (StartDragNodeEvent plus SelectedDragged) and plain selection.
        /// </summary>
        public bool IsDragable
        {
            get { return (bool)GetValue(IsDragableProperty); }
            set { SetValue(IsDragableProperty, value); }
        }

        public static DependencyProperty IsDragableProperty =
            DependencyProperty.Register("IsDragable", typeof(bool), typeof(NodeView), null);

        /// <summary>
        /// Registered with a change callback and defaults to false.
        /// ResizeHandle_MouseLeftButtonDown checks it again, so a handle does nothing once resizing
        /// is turned off.
        /// </summary>
        public bool IsResizable
        {
            get { return (bool)GetValue(IsResizableProperty); }
            set { SetValue(IsResizableProperty, value); }
        }

        public static DependencyProperty IsResizableProperty =
            DependencyProperty.Register("IsResizable", typeof(bool), typeof(NodeView), new PropertyMetadata(NodeView.OnIsResizablePropertyChanged));

        /// <summary>
        /// Runs on every value change. Before the template is applied, ResizableContainerPart is
        /// null and both attach and detach return at once; AttachEventHandlers later subscribes the
        /// handlers if IsResizable is true then.
        /// </summary>
        static void OnIsResizablePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NodeView nodeView = (NodeView)d;
            bool isResizable = (bool)e.NewValue;

            if (isResizable)
            {
                nodeView.AttachResizeHandleEventHandlers();
            }
            else
            {
                nodeView.DetachResizeHandleEventHandlers();
            }
        }

        /// <summary>
        /// Raised on every mouse move while the node is dragged; the receiver positions the node
        /// from the start canvas point plus the mouse delta.
        /// </summary>
        public delegate void MoveNodeHandler(NodeView node, MoveEventArgs e);
        public event MoveNodeHandler MoveNode;
        protected void OnMoveNode(NodeView node, MoveEventArgs e) { if (this.MoveNode != null) MoveNode(node, e); }

        /// <summary>
        /// Raised at the end of a Select-tool mouse up with the control's own Canvas.Left/Top,
        /// after the selection and layout events.
        /// </summary>
        public delegate void DropNodeHandler(NodeView node, DropEventArgs e);
        public event DropNodeHandler DropNode;
        protected void OnDropNode(NodeView node, DropEventArgs e)
        {
            if (this.DropNode != null)
                this.DropNode(node, e);
        }

        /// <summary>
        /// Declared and raisable by subclasses; no method shown here raises it.
        /// </summary>
        public delegate void ResizeNodeHandler(NodeView node, ResizeEventArgs e);
        public event ResizeNodeHandler ResizeNode;
        protected void OnResizeNode(NodeView node, ResizeEventArgs e) { if (this.ResizeNode != null) ResizeNode(node, e); }

        /// <summary>
        /// Subscribes down, move and up handlers on each handle that exists and gives it a resize
        /// cursor. Every handle shares the move and up handlers, and each has its own down handler.
        /// Diagonal handles get their cursor through CursorManager.IDProperty, straight ones
        /// through the standard Cursor property.
        /// </summary>
        void AttachResizeHandleEventHandlers()
        {
            // Requires the container part, so this is a no-op before GetParts has run. The flag
            // makes repeated calls harmless.
            if (this.ResizableContainerPart != null &&
                this.resizeHandleEventHandlersAttached == false)
            {
                // Set before subscribing so that a second call cannot add duplicate handlers,
                // which would fire each resize step twice.
                this.resizeHandleEventHandlersAttached = true;

                if (this.nw_ResizeHandlePart != null)
                {
                    this.nw_ResizeHandlePart.MouseLeftButtonDown += new MouseButtonEventHandler(NW_ResizeHandle_MouseLeftButtonDown);
                    this.nw_ResizeHandlePart.MouseMove += new MouseEventHandler(ResizeHandle_MouseMove);
                    this.nw_ResizeHandlePart.MouseLeftButtonUp += new MouseButtonEventHandler(ResizeHandle_MouseLeftButtonUp);
                    this.nw_ResizeHandlePart.SetValue(CursorManager.IDProperty, "SizeNWSE");
                }

                if (this.n_ResizeHandlePart != null)
                {
                    this.n_ResizeHandlePart.MouseLeftButtonDown += new MouseButtonEventHandler(N_ResizeHandle_MouseLeftButtonDown);
                    this.n_ResizeHandlePart.MouseMove += new MouseEventHandler(ResizeHandle_MouseMove);
                    this.n_ResizeHandlePart.MouseLeftButtonUp += new MouseButtonEventHandler(ResizeHandle_MouseLeftButtonUp);
                    this.n_ResizeHandlePart.Cursor = System.Windows.Input.Cursors.SizeNS;
                }

                if (this.ne_ResizeHandlePart != null)
                {
                    this.ne_ResizeHandlePart.MouseLeftButtonDown += new MouseButtonEventHandler(NE_ResizeHandle_MouseLeftButtonDown);
                    this.ne_ResizeHandlePart.MouseMove += new MouseEventHandler(ResizeHandle_MouseMove);
                    this.ne_ResizeHandlePart.MouseLeftButtonUp += new MouseButtonEventHandler(ResizeHandle_MouseLeftButtonUp);
                    this.ne_ResizeHandlePart.SetValue(CursorManager.IDProperty, "SizeSWNE");
                }

                if (this.e_ResizeHandlePart != null)
                {
                    this.e_ResizeHandlePart.MouseLeftButtonDown += new MouseButtonEventHandler(E_ResizeHandle_MouseLeftButtonDown);
                    this.e_ResizeHandlePart.MouseMove += new MouseEventHandler(ResizeHandle_MouseMove);
                    this.e_ResizeHandlePart.MouseLeftButtonUp += new MouseButtonEventHandler(ResizeHandle_MouseLeftButtonUp);
                    this.e_ResizeHandlePart.Cursor = System.Windows.Input.Cursors.SizeWE;
                }

                if (this.se_ResizeHandlePart != null)
                {
                    this.se_ResizeHandlePart.MouseLeftButtonDown += new MouseButtonEventHandler(SE_ResizeHandle_MouseLeftButtonDown);
                    this.se_ResizeHandlePart.MouseMove += new MouseEventHandler(ResizeHandle_MouseMove);
                    this.se_ResizeHandlePart.MouseLeftButtonUp += new MouseButtonEventHandler(ResizeHandle_MouseLeftButtonUp);
                    this.se_ResizeHandlePart.SetValue(CursorManager.IDProperty, "SizeNWSE");
                }

                if (this.s_ResizeHandlePart != null)
                {
                    this.s_ResizeHandlePart.MouseLeftButtonDown += new MouseButtonEventHandler(S_ResizeHandle_MouseLeftButtonDown);
                    this.s_ResizeHandlePart.MouseMove += new MouseEventHandler(ResizeHandle_MouseMove);
                    this.s_ResizeHandlePart.MouseLeftButtonUp += new MouseButtonEventHandler(ResizeHandle_MouseLeftButtonUp);
                    this.s_ResizeHandlePart.Cursor = System.Windows.Input.Cursors.SizeNS;
                }

                if (this.sw_ResizeHandlePart != null)
                {
                    this.sw_ResizeHandlePart.MouseLeftButtonDown += new MouseButtonEventHandler(SW_ResizeHandle_MouseLeftButtonDown);
                    this.sw_ResizeHandlePart.MouseMove += new MouseEventHandler(ResizeHandle_MouseMove);
                    this.sw_ResizeHandlePart.MouseLeftButtonUp += new MouseButtonEventHandler(ResizeHandle_MouseLeftButtonUp);
                    this.sw_ResizeHandlePart.SetValue(CursorManager.IDProperty, "SizeSWNE");
                }

                if (this.w_ResizeHandlePart != null)
                {
                    this.w_ResizeHandlePart.MouseLeftButtonDown += new MouseButtonEventHandler(W_ResizeHandle_MouseLeftButtonDown);
                    this.w_ResizeHandlePart.MouseMove += new MouseEventHandler(ResizeHandle_MouseMove);
                    this.w_ResizeHandlePart.MouseLeftButtonUp += new MouseButtonEventHandler(ResizeHandle_MouseLeftButtonUp);
                    this.w_ResizeHandlePart.Cursor = System.Windows.Input.Cursors.SizeWE;
                }
            }
        }

        /// <summary>
        /// Mirror of AttachResizeHandleEventHandlers. Removing a newly created delegate works
        /// because delegates on the same method and target compare equal. Every handle gets the
        /// Arrow cursor back.
        /// </summary>
        void DetachResizeHandleEventHandlers()
        {
            // Runs only when the handlers were attached through this instance's flag, so calling
            // it twice or before attaching does nothing.
            if (this.ResizableContainerPart != null &&
                this.resizeHandleEventHandlersAttached == true)
            {
                this.resizeHandleEventHandlersAttached = false;

                if (this.nw_ResizeHandlePart != null)
                {
                    this.nw_ResizeHandlePart.MouseLeftButtonDown -= new MouseButtonEventHandler(NW_ResizeHandle_MouseLeftButtonDown);
                    this.nw_ResizeHandlePart.MouseMove -= new MouseEventHandler(ResizeHandle_MouseMove);
                    this.nw_ResizeHandlePart.MouseLeftButtonUp -= new MouseButtonEventHandler(ResizeHandle_MouseLeftButtonUp);
                    this.nw_ResizeHandlePart.Cursor = System.Windows.Input.Cursors.Arrow;
                }

                if (this.n_ResizeHandlePart != null)
                {
                    this.n_ResizeHandlePart.MouseLeftButtonDown -= new MouseButtonEventHandler(N_ResizeHandle_MouseLeftButtonDown);
                    this.n_ResizeHandlePart.MouseMove -= new MouseEventHandler(ResizeHandle_MouseMove);
                    this.n_ResizeHandlePart.MouseLeftButtonUp -= new MouseButtonEventHandler(ResizeHandle_MouseLeftButtonUp);
                    this.n_ResizeHandlePart.Cursor = System.Windows.Input.Cursors.Arrow;
                }

                if (this.ne_ResizeHandlePart != null)
                {
                    this.ne_ResizeHandlePart.MouseLeftButtonDown -= new MouseButtonEventHandler(NE_ResizeHandle_MouseLeftButtonDown);
                    this.ne_ResizeHandlePart.MouseMove -= new MouseEventHandler(ResizeHandle_MouseMove);
                    this.ne_ResizeHandlePart.MouseLeftButtonUp -= new MouseButtonEventHandler(ResizeHandle_MouseLeftButtonUp);
                    this.ne_ResizeHandlePart.Cursor = System.Windows.Input.Cursors.Arrow;
                }

                if (this.e_ResizeHandlePart != null)
                {
                    this.e_ResizeHandlePart.MouseLeftButtonDown -= new MouseButtonEventHandler(E_ResizeHandle_MouseLeftButtonDown);
                    this.e_ResizeHandlePart.MouseMove -= new MouseEventHandler(ResizeHandle_MouseMove);
                    this.e_ResizeHandlePart.MouseLeftButtonUp -= new MouseButtonEventHandler(ResizeHandle_MouseLeftButtonUp);
                    this.e_ResizeHandlePart.Cursor = System.Windows.Input.Cursors.Arrow;
                }

                if (this.se_ResizeHandlePart != null)
                {
                    this.se_ResizeHandlePart.MouseLeftButtonDown -= new MouseButtonEventHandler(SE_ResizeHandle_MouseLeftButtonDown);
                    this.se_ResizeHandlePart.MouseMove -= new MouseEventHandler(ResizeHandle_MouseMove);
                    this.se_ResizeHandlePart.MouseLeftButtonUp -= new MouseButtonEventHandler(ResizeHandle_MouseLeftButtonUp);
                    this.se_ResizeHandlePart.Cursor = System.Windows.Input.Cursors.Arrow;
                }

                if (this.s_ResizeHandlePart != null)
                {
                    this.s_ResizeHandlePart.MouseLeftButtonDown -= new MouseButtonEventHandler(S_ResizeHandle_MouseLeftButtonDown);
                    this.s_ResizeHandlePart.MouseMove -= new MouseEventHandler(ResizeHandle_MouseMove);
                    this.s_ResizeHandlePart.MouseLeftButtonUp -= new MouseButtonEventHandler(ResizeHandle_MouseLeftButtonUp);
                    this.s_ResizeHandlePart.Cursor = System.Windows.Input.Cursors.Arrow;
                }

                if (this.sw_ResizeHandlePart != null)
                {
                    this.sw_ResizeHandlePart.MouseLeftButtonDown -= new MouseButtonEventHandler(SW_ResizeHandle_MouseLeftButtonDown);
                    this.sw_ResizeHandlePart.MouseMove -= new MouseEventHandler(ResizeHandle_MouseMove);
                    this.sw_ResizeHandlePart.MouseLeftButtonUp -= new MouseButtonEventHandler(ResizeHandle_MouseLeftButtonUp);
                    this.sw_ResizeHandlePart.Cursor = System.Windows.Input.Cursors.Arrow;
                }

                if (this.w_ResizeHandlePart != null)
                {
                    this.w_ResizeHandlePart.MouseLeftButtonDown -= new MouseButtonEventHandler(W_ResizeHandle_MouseLeftButtonDown);
                    this.w_ResizeHandlePart.MouseMove -= new MouseEventHandler(ResizeHandle_MouseMove);
                    this.w_ResizeHandlePart.MouseLeftButtonUp -= new MouseButtonEventHandler(ResizeHandle_MouseLeftButtonUp);
                    this.w_ResizeHandlePart.Cursor = System.Windows.Input.Cursors.Arrow;
                }
            }
        }


        #region Template Interface

        /// <summary>
        /// Must run before AddPieces and AttachEventHandlers, which read the fields set here. A
        /// missing or non-FrameworkElement part yields null through the as-cast.
        /// </summary>
        protected override void GetParts()
        {
            this.resizableContainerPart = this.GetTemplateChild("ResizableContainerPART") as FrameworkElement;
            // A creation-animation node starts with zero size and zero minimums so it can grow
            // from nothing; FinalizeResize restores the minimums from the GraphView's
            // ResizeStartInfo.
            if (this.ResizableContainerPart != null &&
                this.UseAsCreationAnimation == true)
            {
                this.ResizableContainerPart.MinWidth = 0;
                this.ResizableContainerPart.MinHeight = 0;
                this.ResizableContainerPart.Width = 0;
                this.ResizableContainerPart.Height = 0;
            }

            // The handles are fetched after the container check, and their presence is checked one
            // by one wherever they are used.
            this.mouseSensitivePart = this.GetTemplateChild("MouseSensitivePART") as FrameworkElement;
            this.nw_ResizeHandlePart = this.GetTemplateChild("NW_ResizeHandlePART") as FrameworkElement;
            this.n_ResizeHandlePart = this.GetTemplateChild("N_ResizeHandlePART") as FrameworkElement;
            this.ne_ResizeHandlePart = this.GetTemplateChild("NE_ResizeHandlePART") as FrameworkElement;
            this.e_ResizeHandlePart = this.GetTemplateChild("E_ResizeHandlePART") as FrameworkElement;
            this.se_ResizeHandlePart = this.GetTemplateChild("SE_ResizeHandlePART") as FrameworkElement;
            this.s_ResizeHandlePart = this.GetTemplateChild("S_ResizeHandlePART") as FrameworkElement;
            this.sw_ResizeHandlePart = this.GetTemplateChild("SW_ResizeHandlePART") as FrameworkElement;
            this.w_ResizeHandlePart = this.GetTemplateChild("W_ResizeHandlePART") as FrameworkElement;
        }

        /// <summary>
        /// Second step of template setup; needs the container from GetParts.
        /// </summary>
        protected override void AddPieces()
        {
            if (this.ResizableContainerPart != null)
            {
                // A fresh transform is created on each template application and replaces any
                // RenderTransform the template set on the container.
                this.nodeScaleTransform = new ScaleTransform();
                this.ResizableContainerPart.RenderTransform = this.nodeScaleTransform;
            }

            GetAnchorGroups();
        }

        /// <summary>
        /// Finds AnchorGroup descendants of this control and links each one back to this view
        /// through ParentNodeView. Results are appended to the anchorGroups list, which
        /// UpdateAnchorTerminalPoints later walks.
        /// </summary>
        void GetAnchorGroups()
        {
            List<FrameworkElement> anchorGroups = new List<FrameworkElement>();
            // The helper fills the list passed in, typed as FrameworkElement, so each entry is
            // cast back to AnchorGroup below.
            ObjectUtilities.GetChildsOfType(this, anchorGroups, typeof(AnchorGroup));

            foreach (FrameworkElement anchorGroup in anchorGroups)
            {
                AnchorGroup anchorGroupPart = anchorGroup as AnchorGroup;
                anchorGroupPart.ParentNodeView = this;
                this.anchorGroups.Add(anchorGroupPart);
            }
        }

        /// <summary>
        /// Third step of template setup. LostFocus and KeyUp are subscribed on the control itself
        /// and the mouse handlers on the mouse-sensitive part, so the node needs keyboard focus
        /// (taken on Select-tool mouse down) for Delete to reach it.
        /// </summary>
        public override void AttachEventHandlers()
        {
            this.LostFocus += new RoutedEventHandler(OnLostFocus);

            // Preview nodes never get resize handlers here; a non-resizable node may still get
            // them later through the IsResizable callback.
            if (this.IsResizable && !this.UseAsCreationAnimation)
            {
                AttachResizeHandleEventHandlers();
            }
            
            // Without this part the node cannot be selected, dragged or used as a link end by
            // mouse.
            if (mouseSensitivePart != null)
            {
                mouseSensitivePart.MouseEnter += new MouseEventHandler(OnMouseSensitivePartMouseEnter);
                mouseSensitivePart.MouseLeave += new MouseEventHandler(OnMouseSensitivePartMouseLeave);
                mouseSensitivePart.MouseLeftButtonDown += new MouseButtonEventHandler(OnMouseSensitivePartMouseLeftButtonDown);
                mouseSensitivePart.MouseLeftButtonUp += new MouseButtonEventHandler(OnMouseSensitivePartMouseLeftButtonUp);
                mouseSensitivePart.MouseMove += new MouseEventHandler(OnMouseSensitivePartMouseMove);
            }

            // Method-group syntax; DetachEventHandlers removes the same method, which matches
            // because delegates on the same method and target compare equal.
            this.KeyUp += this.OnKeyUp;
        }

        /// <summary>
        /// Any focus loss publishes ClearFocusEvent with false and this view as the element; what
        /// subscribers do with it is decided elsewhere.
        /// </summary>
        private void OnLostFocus(object sender, RoutedEventArgs e)
        {
            EventService.Aggregator.GetEvent<ClearFocusEvent>().Publish(new ClearFocusEventArgs(false, this));
        }

        /// <summary>
        /// Delete is handled on key up, and only while the node has a GraphView, since the event
        /// needs the graph view model and the node key.
        /// </summary>
        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete && this.GraphView != null)
            {
                // Clears the custom cursor id before the delete request goes out.
                if (this.MouseSensitivePart != null)
                    this.MouseSensitivePart.SetValue(CursorManager.IDProperty, "None");

                EventService.Aggregator.GetEvent<DeleteElementEvent>()
                            .Publish(new DeleteElementEventArgs(this.GraphView.GraphVM, this.Node.Key));
            }
        }

        /// <summary>
        /// Undoes AttachEventHandlers under the same conditions. If UseAsCreationAnimation or
        /// IsResizable changed in between, the resize handlers stay in the state they were left in.
        /// </summary>
        public override void DetachEventHandlers()
        {
            this.LostFocus -= new RoutedEventHandler(OnLostFocus);

            if (this.IsResizable && !this.UseAsCreationAnimation)
            {
                DetachResizeHandleEventHandlers();
            }

            if (mouseSensitivePart != null)
            {
                mouseSensitivePart.MouseEnter -= new MouseEventHandler(OnMouseSensitivePartMouseEnter);
                mouseSensitivePart.MouseLeave -= new MouseEventHandler(OnMouseSensitivePartMouseLeave);
                mouseSensitivePart.MouseLeftButtonDown -= new MouseButtonEventHandler(OnMouseSensitivePartMouseLeftButtonDown);
                mouseSensitivePart.MouseLeftButtonUp -= new MouseButtonEventHandler(OnMouseSensitivePartMouseLeftButtonUp);
                mouseSensitivePart.MouseMove -= new MouseEventHandler(OnMouseSensitivePartMouseMove);
            }

            this.KeyUp -= this.OnKeyUp;
        }

        /// <summary>
        /// Base states go first. The Resized and RejectingConnection states are requested only
        /// while their flags are set, and a false flag requests nothing.
        /// </summary>
        protected override void GotoState(bool useTransitions)
        {
            base.GotoState(useTransitions);

            // Comes after the base call, so within CommonStates Resized is the state that stays
            // while the flag is set; the visual state manager keeps one state per group.
            if (this.isResized)
            {
                VisualStateManager.GoToState(this, "Resized", useTransitions);
            }
            if (this.isRejectingConnection)
            {
                VisualStateManager.GoToState(this, "RejectingConnection", useTransitions);
            }
        }

        #endregion

        /// <summary>
        /// Uses the ContentPresenter's canvas position when there is one, since that is what is
        /// positioned on the canvas; otherwise it uses this control's own attached Canvas.Left/Top.
        /// </summary>
        public Point TopLeft
        {
            get
            {
                if (this.ContentPresenter != null)
                    return new Point(Canvas.GetLeft(this.ContentPresenter),
                                     Canvas.GetTop(this.ContentPresenter));
                else
                    return new Point(Canvas.GetLeft(this), Canvas.GetTop(this));
            }
        }

        /// <summary>
        /// In the ContentPresenter branch the corner is offset by ActualHeight. The fallback branch
        /// uses the explicitly set Height, which is NaN unless it has been assigned.
        /// </summary>
        public Point BottomLeft
        {
            get
            {
                if (this.ContentPresenter != null)
                    return new Point(Canvas.GetLeft(this.ContentPresenter), Canvas.GetTop(this.ContentPresenter) + this.ActualHeight);
                else
                    return new Point(Canvas.GetLeft(this), Canvas.GetTop(this) + this.Height);
            }
        }

        /// <summary>
        /// Same rule as the other corners: ActualWidth/ActualHeight with a ContentPresenter,
        /// explicit Width/Height without one. With a presenter at (100, 50) and an actual size of
        /// 80×40 this gives (180, 90).
        /// </summary>
        public Point BottomRight
        {
            get
            {
                if (this.ContentPresenter != null)
                    return new Point(Canvas.GetLeft(this.ContentPresenter) + this.ActualWidth,
                                     Canvas.GetTop(this.ContentPresenter) + this.ActualHeight);
                else
                    return new Point(Canvas.GetLeft(this) + this.Width, Canvas.GetTop(this) + this.Height);
            }
        }

        /// <summary>
        /// Top edge plus width; the N handle passes this X as a fixed coordinate when it starts a
        /// resize.
        /// </summary>
        public Point TopRight
        {
            get
            {
                if (this.ContentPresenter != null)
                    return new Point(Canvas.GetLeft(this.ContentPresenter) + this.ActualWidth, Canvas.GetTop(this.ContentPresenter));
                else
                    return new Point(Canvas.GetLeft(this) + this.Width, Canvas.GetTop(this));
            }
        }

        /// <summary>
        /// The copy shares the GraphView and the same Node value; template parts, lists, flags and
        /// dependency property values are not carried over.
        /// </summary>
        public override ElementView Clone()
        {
            return new NodeView(this.GraphView)
            {
                Node = this.Node
            };
        }

        public NodeVM Node { get { return node; } set { node = value; } }

        /// <summary>
        /// The live list, filled only by GetAnchorGroups.
        /// </summary>
        public List<AnchorGroup> AnchorGroups { get { return anchorGroups; } }

        public FrameworkElement ResizableContainerPart { get { return resizableContainerPart; } }

        /// <summary>
        /// Null until AddPieces has run with a container part present.
        /// </summary>
        public ScaleTransform NodeScaleTransform { get { return nodeScaleTransform; } }

        public FrameworkElement MouseSensitivePart { get { return mouseSensitivePart; } }

        public FrameworkElement NW_ResizeHandlePart { get { return nw_ResizeHandlePart; } }

        public FrameworkElement N_ResizeHandlePart { get { return n_ResizeHandlePart; } }

        public FrameworkElement NE_ResizeHandlePart { get { return ne_ResizeHandlePart; } }

        public FrameworkElement E_ResizeHandlePart { get { return e_ResizeHandlePart; } }

        public FrameworkElement SE_ResizeHandlePart { get { return se_ResizeHandlePart; } }

        public FrameworkElement S_ResizeHandlePart { get { return s_ResizeHandlePart; } }

        public FrameworkElement SW_ResizeHandlePart { get { return sw_ResizeHandlePart; } }

        public FrameworkElement W_ResizeHandlePart { get { return w_ResizeHandlePart; } }

        /// <summary>
        /// Null when the logical parent is not a Canvas, including when the node has no parent.
        /// </summary>
        public Canvas HostCanvas { get { return this.Parent as Canvas; } }

        /// <summary>
        /// The setter always re-runs GotoState with transitions, even when the value does not
        /// change.
        /// </summary>
        public bool IsResized
        {
            get { return this.isResized; }
            set
            {
                this.isResized = value;
                GotoState(true);
            }
        }

        /// <summary>
        /// Set on mouse enter when the model refuses a link from the dragged source, and cleared on
        /// leave or on a cancelled drop.
        /// </summary>
        public bool IsRejectingConnection
        {
            get { return this.isRejectingConnection; }
            set
            {
                this.isRejectingConnection = value;
                GotoState(true);
            }
        }

        /// <summary>
        /// Set at the start of a link drag in AddLink mode; no code shown here resets it.
        /// </summary>
        public bool IsSourceNodeOfDraggedLink { get { return this.isSourceNodeOfDraggedLink; } set { this.isSourceNodeOfDraggedLink = value; } }

        public bool IsTargetNodeOfDraggedLink { get { return this.isTargetNodeOfDraggedLink; } set { this.isTargetNodeOfDraggedLink = value; } }

        /// <summary>
        /// Expose the link lists so other code can add and remove link views.
        /// </summary>
        public List<LinkView> OutgoingLinkViews { get { return this.outgoingLinkViews; } }

        public List<LinkView> IncomingLinkViews { get { return this.incomingLinkViews; } }

        #endregion

        /// <summary>
        /// The order of these calls is required: parts must exist before the transform and anchor
        /// groups are set up, and both before handlers are attached. GotoState(false) applies the
        /// initial states without animation.
        /// </summary>
        public override void OnApplyTemplate() 
        {
            base.OnApplyTemplate();

            this.GetParts();
            this.AddPieces();
            this.AttachEventHandlers();
            this.GotoState(false);

            // The GraphView is told only after the node is fully wired, so it may read parts and
            // anchor points; nodes built without a GraphView skip this step.
            if (this.GraphView != null)
            {
                this.GraphView.OnNodeAdded(this);
            }
        }

        /// <summary>
        /// Collapses all eight handles that exist. Collapsed elements take no mouse input, so this
        /// also stops resizing by mouse without detaching handlers.
        /// </summary>
        public virtual void HideFocusParts()
        {
            if (this.N_ResizeHandlePart != null)
                this.N_ResizeHandlePart.Visibility = Visibility.Collapsed;

            if (this.NE_ResizeHandlePart != null)
                this.NE_ResizeHandlePart.Visibility = Visibility.Collapsed;

            if (this.E_ResizeHandlePart != null)
                this.E_ResizeHandlePart.Visibility = Visibility.Collapsed;

            if (this.SE_ResizeHandlePart != null)
                this.SE_ResizeHandlePart.Visibility = Visibility.Collapsed;

            if (this.S_ResizeHandlePart != null)
                this.S_ResizeHandlePart.Visibility = Visibility.Collapsed;

            if (this.SW_ResizeHandlePart != null)
                this.SW_ResizeHandlePart.Visibility = Visibility.Collapsed;

            if (this.W_ResizeHandlePart != null)
                this.W_ResizeHandlePart.Visibility = Visibility.Collapsed;

            if (this.NW_ResizeHandlePart != null)
                this.NW_ResizeHandlePart.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Makes all existing handles visible again; whether they respond still depends on the
        /// attached handlers and on IsResizable.
        /// </summary>
        public virtual void ShowFocusParts()
        {
            if (this.N_ResizeHandlePart != null)
                this.N_ResizeHandlePart.Visibility = Visibility.Visible;

            if (this.NE_ResizeHandlePart != null)
                this.NE_ResizeHandlePart.Visibility = Visibility.Visible;

            if (this.E_ResizeHandlePart != null)
                this.E_ResizeHandlePart.Visibility = Visibility.Visible;

            if (this.SE_ResizeHandlePart != null)
                this.SE_ResizeHandlePart.Visibility = Visibility.Visible;

            if (this.S_ResizeHandlePart != null)
                this.S_ResizeHandlePart.Visibility = Visibility.Visible;

            if (this.SW_ResizeHandlePart != null)
                this.SW_ResizeHandlePart.Visibility = Visibility.Visible;

            if (this.W_ResizeHandlePart != null)
                this.W_ResizeHandlePart.Visibility = Visibility.Visible;

            if (this.NW_ResizeHandlePart != null)
                this.NW_ResizeHandlePart.Visibility = Visibility.Visible;
        }

        #region Custom Node Parts

        #region Resize Handle

        /// <summary>
        /// Each handle's down handler measures how far the press lies from the edge or corner it
        /// moves, in drawing-canvas coordinates, and also picks the corner that stays fixed. The
        /// node's box is TopLeft shifted by the node type's PositionOffsetX/Y.
        /// </summary>
        void NW_ResizeHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Compute offset from the drag start location to the node bounding rectangle top-left corner.
            double ulNodeX = this.TopLeft.X + this.Node.NodeType.TypeDefinition.PositionOffsetX;
            double ulNodeY = this.TopLeft.Y + this.Node.NodeType.TypeDefinition.PositionOffsetY;
            double brMouseX = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).X;
            double brMouseY = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;
            // Example: TopLeft (100, 50), offset (4, 6), press at (103, 59) gives corner (104, 56)
            // and resizeOffset (-1, 3), so the corner can follow the mouse without jumping by the
            // grab distance.
            Point resizeOffset = new Point(brMouseX - ulNodeX, brMouseY - ulNodeY);

            // The fixed corner is the opposite BottomRight. Corner handles pass -1 for both
            // move-point coordinates, while edge handles pass the coordinate of the axis that must
            // not change.
            ResizeHandle_MouseLeftButtonDown(this.BottomRight, -1, -1, resizeOffset, sender, e);
        }

        /// <summary>
        /// A vertical-only handle: the X part of the offset is 0, and the top edge's Y is measured
        /// against the press.
        /// </summary>
        void N_ResizeHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Compute offset from the drag start location to the node bounding rectangle top side.
            double ulNodeY = this.TopLeft.Y + this.Node.NodeType.TypeDefinition.PositionOffsetY;
            double brMouseY = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;

            Point resizeOffset = new Point(0, brMouseY - ulNodeY);

            // The bottom edge stays fixed through BottomLeft, and TopRight.X is passed as a fixed
            // X so only height changes.
            ResizeHandle_MouseLeftButtonDown(this.BottomLeft, this.TopRight.X, -1, resizeOffset, sender, e);
        }

        /// <summary>
        /// The right edge is found with the container's explicit Width, not ActualWidth. With
        /// TopLeft (100, 50), offset (4, 6) and Width 80 the corner is (184, 56), so a press at
        /// (186, 55) gives an offset of (2, -1).
        /// </summary>
        void NE_ResizeHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Compute offset from the drag start location to the node bounding rectangle top-right corner.
            double ulNodeX = this.TopLeft.X + this.Node.NodeType.TypeDefinition.PositionOffsetX + this.ResizableContainerPart.Width;
            double ulNodeY = this.TopLeft.Y + this.Node.NodeType.TypeDefinition.PositionOffsetY;
            double brMouseX = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).X;
            double brMouseY = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;
            Point resizeOffset = new Point(brMouseX - ulNodeX, brMouseY - ulNodeY);

            ResizeHandle_MouseLeftButtonDown(this.BottomLeft, -1, -1, resizeOffset, sender, e);
        }

        /// <summary>
        /// Horizontal-only: the Y offset is 0. TopLeft stays fixed, and BottomRight.Y is passed so
        /// only the width changes.
        /// </summary>
        void E_ResizeHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Compute offset from the drag start location to the node bounding rectangle right side.
            double ulNodeX = this.TopLeft.X + this.Node.NodeType.TypeDefinition.PositionOffsetX + this.ResizableContainerPart.Width;
            double brMouseX = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).X;

            Point resizeOffset = new Point(brMouseX - ulNodeX, 0);

            ResizeHandle_MouseLeftButtonDown(this.TopLeft, -1, this.BottomRight.Y, resizeOffset, sender, e);
        }

        /// <summary>
        /// Both offsets are measured against the far corner from the explicit container Width and
        /// Height; the opposite corner, TopLeft, stays fixed.
        /// </summary>
        void SE_ResizeHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Compute offset from the drag start location to the node bounding rectangle bottom-right corner.
            double ulNodeX = this.TopLeft.X + this.Node.NodeType.TypeDefinition.PositionOffsetX + this.ResizableContainerPart.Width;
            double ulNodeY = this.TopLeft.Y + this.Node.NodeType.TypeDefinition.PositionOffsetY + this.ResizableContainerPart.Height;
            double brMouseX = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).X;
            double brMouseY = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;
            Point resizeOffset = new Point(brMouseX - ulNodeX, brMouseY - ulNodeY);

            ResizeHandle_MouseLeftButtonDown(this.TopLeft, -1, -1, resizeOffset, sender, e);
        }

        /// <summary>
        /// Bottom edge measured with the explicit container Height; TopLeft stays fixed and
        /// BottomRight.X locks the horizontal extent.
        /// </summary>
        void S_ResizeHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Compute offset from the drag start location to the node bounding rectangle bottom side.
            double ulNodeY = this.TopLeft.Y + this.Node.NodeType.TypeDefinition.PositionOffsetY + this.ResizableContainerPart.Height;
            double brMouseY = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;

            Point resizeOffset = new Point(0, brMouseY - ulNodeY);

            ResizeHandle_MouseLeftButtonDown(this.TopLeft, this.BottomRight.X, -1, resizeOffset, sender, e);
        }

        /// <summary>
        /// Left X and bottom Y are measured against the press, and the TopRight corner stays fixed.
        /// </summary>
        void SW_ResizeHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Compute offset from the drag start location to the node bounding rectangle bottom-left corner.
            double ulNodeX = this.TopLeft.X + this.Node.NodeType.TypeDefinition.PositionOffsetX;
            double ulNodeY = this.TopLeft.Y + this.Node.NodeType.TypeDefinition.PositionOffsetY + this.ResizableContainerPart.Height;
            double brMouseX = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).X;
            double brMouseY = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;
            Point resizeOffset = new Point(brMouseX - ulNodeX, brMouseY - ulNodeY);

            ResizeHandle_MouseLeftButtonDown(this.TopRight, -1, -1, resizeOffset, sender, e);
        }

        /// <summary>
        /// Horizontal-only on the left edge: TopRight stays fixed and BottomLeft.Y is passed so
        /// only width and left position change.
        /// </summary>
        void W_ResizeHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Compute offset from the drag start location to the node bounding rectangle left side.
            double ulNodeX = this.TopLeft.X + this.Node.NodeType.TypeDefinition.PositionOffsetX;
            double brMouseX = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).X;

            Point resizeOffset = new Point(brMouseX - ulNodeX, 0);

            ResizeHandle_MouseLeftButtonDown(this.TopRight, -1, this.BottomLeft.Y, resizeOffset, sender, e);
        }

        /// <summary>
        /// Shared start of a resize; it acts only for a resizable node with the Select tool active.
        /// It marks the node as resized, announces it as selected and being dragged, and records
        /// the start snapshot that FinalizeResize compares against. It then captures the mouse on
        /// the handle and passes the fixed corner, locked coordinates and grab offset to
        /// GraphView.InitializeResize.
        /// </summary>
        void ResizeHandle_MouseLeftButtonDown(Point nodeCreationPoint, double movePointX, double movePointY, Point resizeOffset, object sender, MouseButtonEventArgs e)
        {
            if (this.IsResizable && this.GraphView.Editor.ToolBarPart.CurrentToolType == ToolType.Select)
            {
                this.IsResized = true;

                // The false flag here and the true flag in FinalizeResize bracket the gesture in
                // SelectElementEvent terms.
                EventService.Aggregator.GetEvent<SelectElementEvent>().Publish(new SelectElementEventArgs(this.Node.Key,
                                                                                  RalviVik.Silverlight.GraphicalEditing.SelectionState.SelectedDragged, false));

                // Position comes from the ContentPresenter and size from ActualWidth/ActualHeight,
                // matching the values FinalizeResize reads afterwards.
                startCanvasLeft = Canvas.GetLeft(this.ContentPresenter);
                startCanvasTop = Canvas.GetTop(this.ContentPresenter);
                startMouseX = e.GetPosition(null).X;
                startMouseY = e.GetPosition(null).Y;
                startNodeWidth = this.ResizableContainerPart.ActualWidth;
                startNodeHeight = this.ResizableContainerPart.ActualHeight;

                FrameworkElement resizeHandle = sender as FrameworkElement;
                // Capturing on the handle keeps its move and up events coming when the pointer
                // leaves the small handle, which is why move and up are subscribed on the handles
                // themselves.
                resizeHandle.CaptureMouse();

                this.GraphView.InitializeResize(new ResizeInfo(this, nodeCreationPoint, movePointX, movePointY, resizeHandle, resizeOffset));

                // Copies the handle's cursor to the container and the canvas so it stays visible
                // over both. Diagonal handles set a CursorManager id rather than Cursor, so for
                // them this copies whatever Cursor they have.
                this.ResizableContainerPart.Cursor = resizeHandle.Cursor;
                this.GraphView.ElementItemsControlPart.DrawingCanvasPart.Cursor = resizeHandle.Cursor;
            }
        }

        /// <summary>
        /// Receives events only while the handle holds capture or is under the pointer; the
        /// IsResized check ignores plain hovering.
        /// </summary>
        void ResizeHandle_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.IsResized)
            {
                // The GraphView does the actual resizing from the data given in InitializeResize;
                // anchors are refreshed after it so link ends follow the new size.
                this.GraphView.drawnNodeView_MouseMovedAnywhere(sender, e);
                UpdateAnchorTerminalPoints();
            }
        }

        /// <summary>
        /// Ends the resize only for a gesture this node started, with the handle that held capture.
        /// </summary>
        void ResizeHandle_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.IsResized)
            {
                FrameworkElement resizeHandle = sender as FrameworkElement;
                this.FinalizeResize(resizeHandle);
            }
        }

        /// <summary>
        /// Internal so code outside this class can also end a resize with the handle that holds
        /// capture. It relies on GraphView.ResizeStartInfo still holding the data set up in
        /// InitializeResize, so it must run before GraphView.FinalizeResize, which is called last.
        /// </summary>
        internal void FinalizeResize(FrameworkElement resizeHandle)
        {
            // Capture and the Resized state are dropped first, before the size is read back.
            resizeHandle.ReleaseMouseCapture();
            this.IsResized = false;

            double width = this.ResizableContainerPart.ActualWidth;
            double height = this.ResizableContainerPart.ActualHeight;

            // A container that ended up smaller than the minimum from ResizeStartInfo is raised to
            // it. For example, with a minimum width of 40 and an ActualWidth of 25, Width becomes
            // 40.
            if (width < this.GraphView.ResizeStartInfo.DrawnNodeMinWidth)
            {
                this.ResizableContainerPart.Width = this.GraphView.ResizeStartInfo.DrawnNodeMinWidth;
            }
            if (height < this.GraphView.ResizeStartInfo.DrawnNodeMinHeight)
            {
                this.ResizableContainerPart.Height = this.GraphView.ResizeStartInfo.DrawnNodeMinHeight;
            }

            // Minimums are restored here as well, which matters for creation-animation nodes whose
            // minimums GetParts set to 0.
            this.ResizableContainerPart.MinWidth = this.GraphView.ResizeStartInfo.DrawnNodeMinWidth;
            this.ResizableContainerPart.MinHeight = this.GraphView.ResizeStartInfo.DrawnNodeMinHeight;

            double left = Canvas.GetLeft(this.ContentPresenter);
            double top = Canvas.GetTop(this.ContentPresenter);

            // A layout change carrying both old and new bounds is published only when size or
            // position actually changed, so a click on a handle without moving it records nothing.
            if (width != startNodeWidth || height != startNodeHeight || left != startCanvasLeft || top != startCanvasTop)
            {
                EventService.Aggregator.GetEvent<NodeLayoutChangedEvent>().
                  Publish(new NodeLayoutChangedEventArgs(this.Node, startCanvasLeft, startCanvasTop, startNodeWidth, startNodeHeight,
                                                          left, top, width, height));
            }

            // The node is selected again with the final flag set to true, closing the
            // SelectedDragged state entered at the start.
            EventService.Aggregator.GetEvent<SelectElementEvent>().Publish(new SelectElementEventArgs(this.Node.Key,
                                                                              RalviVik.Silverlight.GraphicalEditing.SelectionState.Selected, true));

            // Clearing the container's local cursor lets it inherit again, while the drawing
            // canvas goes back to Arrow.
            this.ResizableContainerPart.Cursor = null;
            this.GraphView.ElementItemsControlPart.DrawingCanvasPart.Cursor = Cursors.Arrow;

            this.GraphView.FinalizeResize();
        }

        #endregion

        #region MouseSensitivePart Event Handlers

        /// <summary>
        /// Hover state is tracked for any tool. During a link drag this node is checked as a target
        /// unless it is the source itself or no source node is known.
        /// </summary>
        protected void OnMouseSensitivePartMouseEnter(object sender, MouseEventArgs e)
        {
            if (this.GraphView != null)
            {
                this.IsMouseOver = true;

                ToolType toolType = this.GraphView.Editor.ToolBarPart.CurrentToolType;

                // Does not check the current tool; the link-drag state held on the GraphView is
                // enough.
                if (this.GraphView.DraggingLinkView == true &&
                    this.isSourceNodeOfDraggedLink == false &&
                    this.GraphView.DraggedLinkViewSourceNode != null)
                {
                    GraphVM graphVM = this.GraphView.DataContext as GraphVM;
                    List<string> parameters = new List<string>();
                    // The model type decides whether the dragged link type may join the source
                    // node to this one; the parameters list is handed over by reference for the
                    // call to fill or use.
                    bool canAddLink = graphVM.Model.ModelType.CanAddLink(this.GraphView.DraggedLinkType, graphVM,
                        this.GraphView.DraggedLinkViewSourceNode.Node, this.Node, ref parameters);

                    // On acceptance the node shows the connecting state and becomes the
                    // GraphView's current target, which mouse up then uses to end the link here.
                    if (canAddLink == true)
                    {
                        this.IsConnecting = true;
                        this.isTargetNodeOfDraggedLink = true;
                        this.GraphView.DraggedLinkViewTargetNode = this;
                    }
                    else
                    {
                        // On refusal only the rejecting visual state is shown; the node is not
                        // registered as a target, so dropping here cancels the link.
                        this.IsRejectingConnection = true;
                    }
                }
            }
        }

        /// <summary>
        /// Leaving a candidate target during a link drag undoes both outcomes of mouse enter and
        /// clears the GraphView's target reference.
        /// </summary>
        protected void OnMouseSensitivePartMouseLeave(object sender, MouseEventArgs e)
        {
            if (this.GraphView != null)
            {
                this.IsMouseOver = false;

                ToolType toolType = this.GraphView.Editor.ToolBarPart.CurrentToolType;

                if (this.GraphView.DraggingLinkView == true &&
                    this.isSourceNodeOfDraggedLink == false)
                {
                    this.IsRejectingConnection = false;
                    this.IsConnecting = false;
                    this.GraphView.DraggedLinkViewTargetNode = null;
                    this.isTargetNodeOfDraggedLink = false;
                }
            }
        }

        /// <summary>
        /// The Select tool focuses the node and starts a drag with selection; the AddLink tool
        /// starts a link drag from this node. Any other tool only moves focus to the GraphView.
        /// </summary>
        protected void OnMouseSensitivePartMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.GraphView != null)
            {
                var toolType = this.GraphView.Editor.ToolBarPart.CurrentToolType;
                // Non-Select tools give focus to the GraphView, so this node will not get the
                // Delete key through KeyUp.
                if (toolType != ToolType.Select) this.GraphView.Focus();

                // Start dragging node.
                if (toolType == ToolType.Select)
                {
                    // Focus makes this control receive KeyUp (Delete) and later fire LostFocus.
                    this.Focus();

                    // Start snapshot for a possible drag. Without a container part the size fields
                    // keep their previous values.
                    this.startCanvasLeft = Canvas.GetLeft(this.ContentPresenter);
                    this.startCanvasTop = Canvas.GetTop(this.ContentPresenter);
                    if (this.ResizableContainerPart != null)
                    {
                        this.startNodeWidth = this.ResizableContainerPart.ActualWidth;
                        this.startNodeHeight = this.ResizableContainerPart.ActualHeight;
                    }
                    this.startMouseX = e.GetPosition(null).X;
                    this.startMouseY = e.GetPosition(null).Y;

                    // Capture keeps move and up events coming to the node body while the pointer
                    // runs ahead of the node during a drag.
                    this.mouseSensitivePart.CaptureMouse();

                    if (this.IsDragable && this.ResizableContainerPart != null)
                    {
                        // The selection and drag-start events are queued on the dispatcher, so
                        // they are published after this input handler has returned, not during it.
                        this.Dispatcher.BeginInvoke(() =>
                        {
                            EventService.Aggregator.GetEvent<StartDragNodeEvent>().Publish(new DragNodeEventArgs(this.Node.Key));
                            EventService.Aggregator.GetEvent<SelectElementEvent>()
                                .Publish(new SelectElementEventArgs(this.Node.Key, RalviVik.Silverlight.GraphicalEditing.SelectionState
                                    .SelectedDragged, false));
                        });

                    }
                    else
                    {
                        this.Dispatcher.BeginInvoke(() =>
                        {
                            EventService.Aggregator.GetEvent<SelectElementEvent>()
                                .Publish(new SelectElementEventArgs(this.Node.Key,
                                    RalviVik.Silverlight.GraphicalEditing.SelectionState.Selected, false));
                        });
                    }

                    // Tells the GraphView that the press landed on an element, then runs the base
                    // element's mouse-down handling, whose effects (such as IsDragged) are not
                    // shown here.
                    this.GraphView.MouseDownOnElement = true;

                    this.OnMouseDownElement(this, e);
                }
                else if (this.GraphView.Editor.ToolBarPart.CurrentToolType == ToolType.AddLink)
                {
                    // Start dragging link
                    this.GraphView.DraggingLinkView = true;
                    // Marks this node as the link source so its own enter and leave handlers
                    // ignore it; the GraphView then draws the link from the press point.
                    this.IsConnecting = true;
                    this.isSourceNodeOfDraggedLink = true;
                    this.GraphView.StartLinkView(e, this);
                }
            }
        }

        /// <summary>
        /// On drag node event (triggered by MouseMove event).
        /// </summary>
        protected void OnMouseSensitivePartMouseMove(object sender, MouseEventArgs e)
        {
            // Moves are only meaningful with the Select tool. IsDragged comes from the base
            // element view, so a captured mouse without a drag does nothing.
            if (this.GraphView != null && this.GraphView.Editor.ToolBarPart.CurrentToolType == ToolType.Select)
            {
                // Only move node if the mouse is currently down.
                if (this.IsDragged)
                {
                    // Root-relative coordinates match startMouseX/Y, so the difference is the true
                    // drag distance.
                    this.currentMouseX = e.GetPosition(null).X;
                    this.currentMouseY = e.GetPosition(null).Y;

                    // Example: start canvas (100, 80), start mouse (200, 150), current mouse (230,
                    // 140) gives a delta of (30, -10); the MoveNode handler places the node from
                    // these values.
                    var moveEventArgs = new MoveEventArgs(this.startCanvasLeft, this.startCanvasTop, currentMouseX - startMouseX, currentMouseY - startMouseY);
                    this.OnMoveNode(this, moveEventArgs);

                    // Anchors are refreshed after the move handler so connected links follow the
                    // node's new position.
                    this.UpdateAnchorTerminalPoints();
                }
            }
        }

        /// <summary>
        /// Mouse left button up event.
        /// </summary>
        protected void OnMouseSensitivePartMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The drop point is taken in drawing-canvas coordinates; only the Delete tool branch
            // uses it.
            if (this.GraphView != null)
            {
                double dropLeft = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).X;
                double dropTop = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;

                var toolType = this.GraphView.Editor.ToolBarPart.CurrentToolType;

                if (toolType == ToolType.Select)
                {
                    // Stop dragging this.
                    if (this.GraphView.DraggingLinkView)
                    {
                        // This might be the end of a drag link procedure.

                        if (this.isTargetNodeOfDraggedLink)
                        {
                            // Ends the link at this node only when mouse enter accepted it as a
                            // target; otherwise the rejecting state is cleared and the editor
                            // cancels the link.
                            var graphMousePoint = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart);
                            this.GraphView.EndLinkView(graphMousePoint, this);
                        }
                        else
                        {
                            this.IsRejectingConnection = false;
                            this.GraphView.Editor.CancelLinkView();
                        }

                        // The early return skips capture release, the selection and layout events,
                        // and DropNode for this release.
                        return;
                    }

                    // Releases the capture taken on mouse down before any events are published.
                    this.mouseSensitivePart.ReleaseMouseCapture();

                    // Position and size are read only for a real drag. The layout event is
                    // published only when the position changed, with width and height passed as
                    // they are now.
                    if (this.IsDragged)
                    {
                        double left = Canvas.GetLeft(this.ContentPresenter);
                        double top = Canvas.GetTop(this.ContentPresenter);

                        double width = this.ResizableContainerPart.ActualWidth;
                        double height = this.ResizableContainerPart.ActualHeight;

                        if (left != startCanvasLeft || top != startCanvasTop)
                        {
                            EventService.Aggregator.GetEvent<NodeLayoutChangedEvent>()
                                .Publish(new NodeLayoutChangedEventArgs(this.Node, startCanvasLeft, startCanvasTop, startNodeWidth, startNodeHeight,
                                left, top, width, height));
                        }

                        // EndDragNodeEvent is published for any drag, even one that ended where it
                        // started, pairing with StartDragNodeEvent on mouse down.
                        EventService.Aggregator.GetEvent<EndDragNodeEvent>().Publish(new DragNodeEventArgs(this.Node.Key));
                    }

                    // Every Select-tool release reselects the node with the final flag set to
                    // true, whether or not it moved.
                    EventService.Aggregator.GetEvent<SelectElementEvent>().Publish(new SelectElementEventArgs(this.Node.Key,
                                                                                      RalviVik.Silverlight.GraphicalEditing.SelectionState.Selected, true));
                    // The drop point uses the control's own Canvas.Left/Top, not the
                    // ContentPresenter position read for the layout event.
                    var dropEventArgs = new DropEventArgs(Canvas.GetLeft(this), Canvas.GetTop(this));

                    // Base mouse-up handling runs before DropNode handlers are raised.
                    this.OnMouseUpElement(this, e);
                    this.OnDropNode(this, dropEventArgs);
                }
                else if (this.GraphView.Editor.ToolBarPart.CurrentToolType == ToolType.AddLink)
                {
                    // In AddLink mode, releasing over an accepted target completes the link;
                    // releasing elsewhere does nothing here.
                    var graphMousePoint = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart);

                    // This might be the end of a drag link procedure.
                    if (this.isTargetNodeOfDraggedLink)
                    {
                        this.GraphView.EndLinkView(graphMousePoint, this);
                    }
                }
                else if (this.GraphView.Editor.ToolBarPart.CurrentToolType == ToolType.Delete)
                {
                    // The Delete tool does not delete directly; it publishes
                    // ExecuteCurrentToolEvent with the node key and drop point for the current
                    // tool to act on.
                    var graphElementKey = this.Node.Key;
                    EventService.Aggregator.GetEvent<ExecuteCurrentToolEvent>().Publish(new ExecuteCurrentToolEventArgs(graphElementKey, dropLeft, dropTop));
                }
            }
        }

        #endregion

        /// <summary>
        /// Recomputes each anchor's TerminalPoint as the origin of its terminal part in the
        /// editor's root canvas coordinates, after drags and resize steps. It is virtual so
        /// subclasses with other anchor layouts can replace it.
        /// </summary>
        public virtual void UpdateAnchorTerminalPoints()
        {
            foreach (AnchorGroup anchorGroup in this.AnchorGroups)
            {
                // The foreach casts every child of the anchor container to Anchor, so the
                // container is expected to hold only Anchor elements.
                foreach (Anchor anchor in anchorGroup.AnchorContainerPart.Children)
                {
                    if (anchor.TerminalPointPart == null)
                    {
                        // Forces the anchor's template to apply so its terminal part exists before
                        // the first transform; an anchor still without one is skipped.
                        anchor.ApplyTemplate();
                    }

                    if (anchor.TerminalPointPart != null)
                    {
                        try
                        {
                            // TransformToVisual can throw, for example when the elements are not
                            // connected in the same visual tree; the exception is ignored and that
                            // anchor keeps its earlier TerminalPoint.
                            var transform = anchor.TerminalPointPart.TransformToVisual(this.GraphView.Editor.RootCanvasPart);
                            anchor.TerminalPoint = transform.Transform(new Point(0, 0));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        #endregion
    }
}
