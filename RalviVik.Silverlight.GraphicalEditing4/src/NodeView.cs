/*
 * Shows one graph node as a templated control and turns mouse and keyboard input on it into
 * selection, drag, resize, link and delete actions. OnApplyTemplate fetches the named template
 * parts, installs a scale transform, collects the anchor groups, wires the handlers, applies the
 * visual states and then reports the view to its GraphView. A drag or a resize records the node's
 * start canvas position, size and mouse point in shared fields, captures the mouse, and at mouse
 * up compares the final layout with that start before sending a NodeLayoutChangedEventArgs through
 * the default messenger. Link dragging is shared with GraphView through the source and target
 * flags, and after each move the anchor terminal points are recomputed so that attached links
 * follow the node.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.ComponentModel;
using Telerik.Windows.Controls;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Silverlight.GraphicalEditing4.Rules;
using RalviVik.Silverlight.Controls4;
using GalaSoft.MvvmLight.Messaging;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// The view that represents a <see cref="Node"/> in the diagram.
    /// </summary>
    [TemplatePart(Name = "ResizableContainerPART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "MouseSensitivePART", Type = typeof(FrameworkElement))]
    [TemplateVisualState(Name = "Resized", GroupName = "CommonStates")]
    [TemplatePart(Name = "NW_ResizeHandlePART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "N_ResizeHandlePART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "SW_ResizeHandlePART", Type = typeof(FrameworkElement))]
    [TemplateVisualState(Name = "RejectingConnection", GroupName = "ConnectionStates")]
    [TemplatePart(Name = "W_ResizeHandlePART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "NE_ResizeHandlePART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "E_ResizeHandlePART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "SE_ResizeHandlePART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "S_ResizeHandlePART", Type = typeof(FrameworkElement))]
    public class NodeView : ElementView
    {
        #region Private fields

        /// <summary>
        /// Set on the node where an AddLink drag began; the enter and leave handlers test it so the
        /// source node never treats itself as a candidate target.
        /// </summary>
        private bool isSourceNodeOfDraggedLink;
        /// <summary>
        /// Set on mouse enter when the validator accepts the dragged link and cleared on mouse
        /// leave; mouse up uses it to choose between EndLinkView and cancelling the link.
        /// </summary>
        private bool isTargetNodeOfDraggedLink;
        /// <summary>
        /// Backing field for Node; filled by the NodeVM constructor or the Node setter, and read by
        /// most handlers without a null check, so a view that receives input needs it set.
        /// </summary>
        private NodeVM node;
        /// <summary>
        /// Created empty in the constructor and exposed through IncomingLinkViews; nothing in this
        /// class adds to or reads from it.
        /// </summary>
        private List<LinkView> incomingLinkViews;
        private List<LinkView> outgoingLinkViews;
        /// <summary>
        /// Canvas.Left/Top of ContentPresenter and the container's ActualWidth/ActualHeight,
        /// recorded at drag or resize start; they become the "old" layout in
        /// NodeLayoutChangedEventArgs and the comparison baseline at mouse up.
        /// </summary>
        private double startCanvasLeft;
        private double startCanvasTop;
        private double startNodeWidth;
        private double startNodeHeight;
        /// <summary>
        /// Mouse position relative to the root (GetPosition(null)) at drag or resize start; drag
        /// moves are sent as the difference from this point.
        /// </summary>
        private double startMouseX;
        private double startMouseY;
        /// <summary>
        /// Latest root-relative mouse position during a drag, refreshed on each move before the
        /// delta is computed.
        /// </summary>
        private double currentMouseX;
        private double currentMouseY;
        /// <summary>
        /// True from a handle's mouse down until FinalizeResize; it selects the Resized visual
        /// state and is the only gate for handling a handle's mouse move and mouse up.
        /// </summary>
        private bool isResized;
        /// <summary>
        /// When true, GotoState applies the RejectingConnection visual state; it is set when the
        /// validator refuses a dragged link over this node.
        /// </summary>
        private bool isRejectingConnection;
        /// <summary>
        /// Guards the resize-handle subscriptions: C# += adds a second subscription each time, so
        /// without this flag every handle event would fire its handler more than once.
        /// </summary>
        private bool resizeHandleEventHandlersAttached;
        /// <summary>
        /// Template parts, filled in GetParts; each is null when the template lacks that name or
        /// the element is not a FrameworkElement, and every user checks for that.
        /// </summary>
        private FrameworkElement resizableContainerPart;
        private FrameworkElement mouseSensitivePart;
        private FrameworkElement nw_ResizeHandlePart;
        private FrameworkElement n_ResizeHandlePart;
        private FrameworkElement ne_ResizeHandlePart;
        private FrameworkElement e_ResizeHandlePart;
        private FrameworkElement se_ResizeHandlePart;
        private FrameworkElement s_ResizeHandlePart;
        private FrameworkElement sw_ResizeHandlePart;
        private FrameworkElement w_ResizeHandlePart;
        /// <summary>
        /// Created in AddPieces and set as the container's RenderTransform; this class only exposes
        /// it through NodeScaleTransform and never changes its scale.
        /// </summary>
        private ScaleTransform nodeScaleTransform;
        /// <summary>
        /// Filled by GetAnchorGroups from the visual tree after the template is applied;
        /// UpdateAnchorTerminalPoints walks it to refresh link endpoints.
        /// </summary>
        private List<AnchorGroup> anchorGroups;

        #endregion

        #region Properties

        #region Dependency properties

        /// <summary>
        /// Identifies the <see cref="DefaultCanvasLeft"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="DefaultCanvasLeft"/> dependency property.
        /// </value>
        public static DependencyProperty DefaultCanvasLeftProperty =
            DependencyProperty.Register(
                "DefaultCanvasLeft",
                typeof(double),
                typeof(NodeView),
                null);

        /// <summary>
        /// Identifies the <see cref="DefaultCanvasTop"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="DefaultCanvasTop"/> dependency property.
        /// </value>
        public static DependencyProperty DefaultCanvasTopProperty =
            DependencyProperty.Register(
                "DefaultCanvasTop",
                typeof(double),
                typeof(NodeView),
                null);
                
        /// <summary>
        /// Identifies the <see cref="IsSelectable"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="IsSelectable"/> dependency property.
        /// </value>
        public static DependencyProperty IsSelectableProperty =
            DependencyProperty.Register(
                "IsSelectable",
                typeof(bool),
                typeof(NodeView),
                new PropertyMetadata(OnIsSelectablePropertyChanged));

        /// <summary>
        /// Identifies the <see cref="IsDragable"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="IsDragable"/> dependency property.
        /// </value>
        public static DependencyProperty IsDragableProperty =
            DependencyProperty.Register(
                "IsDragable",
                typeof(bool),
                typeof(NodeView),
                null);

        /// <summary>
        /// Identifies the <see cref="IsResizable"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="IsResizable"/> dependency property.
        /// </value>
        public static DependencyProperty IsResizableProperty =
            DependencyProperty.Register(
                "IsResizable",
                typeof(bool),
                typeof(NodeView),
                new PropertyMetadata(OnIsResizablePropertyChanged));
                
                
        #endregion

        /// <summary>
        /// Plain CLR property, not a dependency property; it only has effect if set before the
        /// template is applied, because GetParts and AttachEventHandlers read it there to zero the
        /// container and to skip the resize handles.
        /// </summary>
        public bool UseAsCreationAnimation
        {
            get
            {
                return useAsCreationAnimation;
            }
            set
            {
                this.useAsCreationAnimation = value;
            }
        }
        /// <summary>
        /// Stored as a dependency property with no change callback; nothing in this class reads it.
        /// </summary>
        public double DefaultCanvasLeft
        {
            get
            {
                return (double)GetValue(DefaultCanvasLeftProperty);
            }
            set
            {
                SetValue(DefaultCanvasLeftProperty, value);
            }
        }
        public double DefaultCanvasTop
        {
            get
            {
                return (double)GetValue(DefaultCanvasTopProperty);
            }
            set
            {
                SetValue(DefaultCanvasTopProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="NodeView"/> is selectable.
        /// </summary>
        /// <value>
        /// <c>true</c> if the <see cref="NodeView"/> is selectable; 
        /// otherwise <c>false</c>.
        /// </value>
        public bool IsSelectable
        {
            get { return (bool)GetValue(IsSelectableProperty); }
            set { SetValue(IsSelectableProperty, value); }
        }
        /// <summary>
        /// Called when the <see cref="IsSelectable"/> DependencyProperty is changed.
        /// Ensures the <see cref="ElementView.MouseSensitivePart"/> event handlers are attached.
        /// </summary>
        /// <param name="d">The <see cref="NodeView"/> in which the DependencyProperty is changed.</param>
        /// <param name="e">The data for the DependencyPropertyChangedEventArgs.</param>
        private static void OnIsSelectablePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The callback is registered only for NodeView, so the cast holds.
            var nodeView = (NodeView)d;
            // Before the template is applied MouseSensitivePart is null, so attaching here
            // subscribes KeyUp only; the mouse handlers are added later in AttachEventHandlers.
            if ((bool)e.NewValue)
            {
                nodeView.AttachMouseSensitivePartEventHandlers();
            }
            else
            {
                nodeView.DetachMouseSensitivePartEventHandlers();
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="NodeView"/> is dragable.
        /// </summary>
        /// <value>
        /// <c>true</c> if the <see cref="NodeView"/> is dragable; 
        /// otherwise <c>false</c>.
        /// </value>
        public bool IsDragable
        {
            get { return (bool)GetValue(IsDragableProperty); }
            set { SetValue(IsDragableProperty, value); }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="NodeView"/> is resizable.
        /// </summary>
        /// <value>
        /// <c>true</c> if the <see cref="NodeView"/> is resizable; 
        /// otherwise <c>false</c>.
        /// </value>
        public bool IsResizable
        {
            get { return (bool)GetValue(IsResizableProperty); }
            set { SetValue(IsResizableProperty, value); }
        }
        /// <summary>
        /// Called when the <see cref="IsResizable"/> DependencyProperty is changed.
        /// Ensures the <see cref="NodeView"/> resize part event handlers are attached if needed.
        /// </summary>
        /// <param name="d">The <see cref="NodeView"/> in which the DependencyProperty is changed.</param>
        /// <param name="e">The data for the DependencyPropertyChangedEventArgs.</param>
        private static void OnIsResizablePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Both attach and detach do nothing until ResizableContainerPart exists, and the
            // attached flag keeps repeated true or false values from doubling or over-removing the
            // subscriptions.
            var nodeView = (NodeView)d;
            if ((bool)e.NewValue)
            {
                nodeView.AttachResizeHandleEventHandlers();
            }
            else
            {
                nodeView.DetachResizeHandleEventHandlers();
            }
        }
        
        /// <summary>
        /// Occurs when the <see cref="NodeView"/> should be moved.
        /// </summary>
        public event MoveNodeHandler MoveNode;
        /// <summary>
        /// Called when the <see cref="NodeView"/> should be moved.
        /// The event sender is the <see cref="NodeView"/>.
        /// </summary>
        /// <param name="node">The view, that represents a <see cref="Node"/> in the diagram.</param>
        /// <param name="e">The data for the MoveNode event.</param>
        protected void OnMoveNode(NodeView node, MoveEventArgs e)
        {
            // Copying is not needed here because the handler list is only read once; a null
            // delegate means nobody subscribed and the move is simply not reported.
            if (MoveNode != null)
            {
                MoveNode(node, e);
            }
        }
        /// <summary>
        /// Occurs when the <see cref="NodeView"/> is dropped after moving.
        /// </summary>
        public event DropNodeHandler DropNode;
        /// <summary>
        /// Called when the <see cref="NodeView"/> is dropped after moving.
        /// The event sender is the <see cref="NodeView"/>.
        /// </summary>
        /// <param name="node">The view, that represents a <see cref="Node"/> in the diagram.</param>
        /// <param name="e">The data for the DropNode event.</param>
        protected void OnDropNode(NodeView node, DropEventArgs e)
        {
            // Raised last in FinalizeDrag, after the layout and selection messages have been sent.
            if (DropNode != null)
            {
                DropNode(node, e);
            }
        }
        /// <summary>
        /// The event of the delegate type <see cref="ResizeNodeHandler"/>.
        /// </summary>
        public event ResizeNodeHandler ResizeNode;
        /// <summary>
        /// Called when the <see cref="NodeView"/> is resizing.
        /// The event sender is the <see cref="NodeView"/>.
        /// </summary>
        /// <param name="node">The view, that represents a <see cref="Node"/> in the diagram.</param>
        /// <param name="e">The data for the ResizeNode event.</param>
        protected void OnResizeNode(NodeView node, ResizeEventArgs e)
        {
            // Raises ResizeNode to subscribers, with the same null check as the other events.
            if (ResizeNode != null)
            {
                ResizeNode(node, e);
            }
        }

        /// <summary>
        /// Attaches the mouse event handlers for the node resize handles if needed.
        /// </summary>
        private void AttachResizeHandleEventHandlers()
        {
            // Requires the template to be applied, since the handle fields are only filled in
            // GetParts; the flag is set before wiring so a repeated call is a no-op.
            if(ResizableContainerPart != null && !resizeHandleEventHandlersAttached)
            {
                resizeHandleEventHandlersAttached = true;
                if(nw_ResizeHandlePart != null)
                {
                    // Every handle gets its own mouse-down handler, which fixes the resize
                    // directions and the anchor corner, but all share one mouse-move and one
                    // mouse-up handler.
                    nw_ResizeHandlePart.MouseLeftButtonDown += NW_ResizeHandle_MouseLeftButtonDown;
                    nw_ResizeHandlePart.MouseMove += ResizeHandle_MouseMove;
                    nw_ResizeHandlePart.MouseLeftButtonUp += ResizeHandle_MouseLeftButtonUp;
                    // Diagonal handles get their cursor through the CursorManager ID string, while
                    // edge handles set a standard Cursors value directly.
                    nw_ResizeHandlePart.SetValue(CursorManager.IDProperty, "SizeNWSE");
                }
                if (n_ResizeHandlePart != null)
                {
                    n_ResizeHandlePart.MouseLeftButtonDown += N_ResizeHandle_MouseLeftButtonDown;
                    n_ResizeHandlePart.MouseMove += ResizeHandle_MouseMove;
                    n_ResizeHandlePart.MouseLeftButtonUp += ResizeHandle_MouseLeftButtonUp;
                    n_ResizeHandlePart.Cursor = Cursors.SizeNS;
                }
                if (ne_ResizeHandlePart != null)
                {
                    ne_ResizeHandlePart.MouseLeftButtonDown += NE_ResizeHandle_MouseLeftButtonDown;
                    ne_ResizeHandlePart.MouseMove += ResizeHandle_MouseMove;
                    ne_ResizeHandlePart.MouseLeftButtonUp += ResizeHandle_MouseLeftButtonUp;
                    ne_ResizeHandlePart.SetValue(CursorManager.IDProperty, "SizeSWNE");
                }
                if (e_ResizeHandlePart != null)
                {
                    e_ResizeHandlePart.MouseLeftButtonDown += E_ResizeHandle_MouseLeftButtonDown;
                    e_ResizeHandlePart.MouseMove += ResizeHandle_MouseMove;
                    e_ResizeHandlePart.MouseLeftButtonUp += ResizeHandle_MouseLeftButtonUp;
                    e_ResizeHandlePart.Cursor = Cursors.SizeWE;
                }
                if(se_ResizeHandlePart != null)
                {
                    se_ResizeHandlePart.MouseLeftButtonDown += SE_ResizeHandle_MouseLeftButtonDown;
                    se_ResizeHandlePart.MouseMove += ResizeHandle_MouseMove;
                    se_ResizeHandlePart.MouseLeftButtonUp += ResizeHandle_MouseLeftButtonUp;
                    se_ResizeHandlePart.SetValue(CursorManager.IDProperty, "SizeNWSE");
                }
                if (s_ResizeHandlePart != null)
                {
                    s_ResizeHandlePart.MouseLeftButtonDown += S_ResizeHandle_MouseLeftButtonDown;
                    s_ResizeHandlePart.MouseMove += ResizeHandle_MouseMove;
                    s_ResizeHandlePart.MouseLeftButtonUp += ResizeHandle_MouseLeftButtonUp;
                    s_ResizeHandlePart.Cursor = Cursors.SizeNS;
                }
                if (sw_ResizeHandlePart != null)
                {
                    sw_ResizeHandlePart.MouseLeftButtonDown += SW_ResizeHandle_MouseLeftButtonDown;
                    sw_ResizeHandlePart.MouseMove += ResizeHandle_MouseMove;
                    sw_ResizeHandlePart.MouseLeftButtonUp += ResizeHandle_MouseLeftButtonUp;
                    sw_ResizeHandlePart.SetValue(CursorManager.IDProperty, "SizeSWNE");
                }
                if (w_ResizeHandlePart != null)
                {
                    w_ResizeHandlePart.MouseLeftButtonDown += W_ResizeHandle_MouseLeftButtonDown;
                    w_ResizeHandlePart.MouseMove += ResizeHandle_MouseMove;
                    w_ResizeHandlePart.MouseLeftButtonUp += ResizeHandle_MouseLeftButtonUp;
                    w_ResizeHandlePart.Cursor = Cursors.SizeWE;
                }
            }
        }
        /// <summary>
        /// Detaches the mouse event handlers for the node resize handles if needed.
        /// </summary>
        private void DetachResizeHandleEventHandlers()
        {
            // Mirrors AttachResizeHandleEventHandlers: removes the same three handlers per handle
            // and sets each handle's Cursor to Arrow, only when the flag says they are attached.
            if (ResizableContainerPart != null && resizeHandleEventHandlersAttached)
            {
                resizeHandleEventHandlersAttached = false;
                if (nw_ResizeHandlePart != null)
                {
                    nw_ResizeHandlePart.MouseLeftButtonDown -= NW_ResizeHandle_MouseLeftButtonDown;
                    nw_ResizeHandlePart.MouseMove -= ResizeHandle_MouseMove;
                    nw_ResizeHandlePart.MouseLeftButtonUp -= ResizeHandle_MouseLeftButtonUp;
                    nw_ResizeHandlePart.Cursor = Cursors.Arrow;
                }
                if (n_ResizeHandlePart != null)
                {
                    n_ResizeHandlePart.MouseLeftButtonDown -= N_ResizeHandle_MouseLeftButtonDown;
                    n_ResizeHandlePart.MouseMove -= ResizeHandle_MouseMove;
                    n_ResizeHandlePart.MouseLeftButtonUp -= ResizeHandle_MouseLeftButtonUp;
                    n_ResizeHandlePart.Cursor = Cursors.Arrow;
                }
                if(ne_ResizeHandlePart != null)
                {
                    ne_ResizeHandlePart.MouseLeftButtonDown -= NE_ResizeHandle_MouseLeftButtonDown;
                    ne_ResizeHandlePart.MouseMove -= ResizeHandle_MouseMove;
                    ne_ResizeHandlePart.MouseLeftButtonUp -= ResizeHandle_MouseLeftButtonUp;
                    ne_ResizeHandlePart.Cursor = Cursors.Arrow;
                }
                if (e_ResizeHandlePart != null)
                {
                    e_ResizeHandlePart.MouseLeftButtonDown -= E_ResizeHandle_MouseLeftButtonDown;
                    e_ResizeHandlePart.MouseMove -= ResizeHandle_MouseMove;
                    e_ResizeHandlePart.MouseLeftButtonUp -= ResizeHandle_MouseLeftButtonUp;
                    e_ResizeHandlePart.Cursor = Cursors.Arrow;
                }
                if (se_ResizeHandlePart != null)
                {
                    se_ResizeHandlePart.MouseLeftButtonDown -= SE_ResizeHandle_MouseLeftButtonDown;
                    se_ResizeHandlePart.MouseMove -= ResizeHandle_MouseMove;
                    se_ResizeHandlePart.MouseLeftButtonUp -= ResizeHandle_MouseLeftButtonUp;
                    se_ResizeHandlePart.Cursor = Cursors.Arrow;
                }
                if (s_ResizeHandlePart != null)
                {
                    s_ResizeHandlePart.MouseLeftButtonDown -= S_ResizeHandle_MouseLeftButtonDown;
                    s_ResizeHandlePart.MouseMove -= ResizeHandle_MouseMove;
                    s_ResizeHandlePart.MouseLeftButtonUp -= ResizeHandle_MouseLeftButtonUp;
                    s_ResizeHandlePart.Cursor = Cursors.Arrow;
                }
                if (sw_ResizeHandlePart != null)
                {
                    sw_ResizeHandlePart.MouseLeftButtonDown -= SW_ResizeHandle_MouseLeftButtonDown;
                    sw_ResizeHandlePart.MouseMove -= ResizeHandle_MouseMove;
                    sw_ResizeHandlePart.MouseLeftButtonUp -= ResizeHandle_MouseLeftButtonUp;
                    sw_ResizeHandlePart.Cursor = Cursors.Arrow;
                }
                if (w_ResizeHandlePart != null)
                {
                    w_ResizeHandlePart.MouseLeftButtonDown -= W_ResizeHandle_MouseLeftButtonDown;
                    w_ResizeHandlePart.MouseMove -= ResizeHandle_MouseMove;
                    w_ResizeHandlePart.MouseLeftButtonUp -= ResizeHandle_MouseLeftButtonUp;
                    w_ResizeHandlePart.Cursor = Cursors.Arrow;
                }
            }
        }
        
        /// <summary>
        /// Backing field for UseAsCreationAnimation; also set directly by the bool constructor.
        /// </summary>
        bool useAsCreationAnimation;

        /// <summary>
        /// Gets the control template
        /// </summary>
        protected override void GetParts()
        {
            // The container is fetched first because the creation-animation branch below needs it
            // before the other parts are read.
            resizableContainerPart = GetTemplateChild("ResizableContainerPART") as FrameworkElement;

            // For a creation animation the container starts at zero size with zero minimums so it
            // can grow from nothing; FinalizeResize later restores the minimum width and height
            // from the resize start info.
            if (resizableContainerPart != null && UseAsCreationAnimation)
            {
                resizableContainerPart.MinWidth = 0;
                resizableContainerPart.MinHeight = 0;
                resizableContainerPart.Width = 0;
                resizableContainerPart.Height = 0;
            }

            mouseSensitivePart = GetTemplateChild("MouseSensitivePART") as FrameworkElement;
            nw_ResizeHandlePart = GetTemplateChild("NW_ResizeHandlePART") as FrameworkElement;
            n_ResizeHandlePart = GetTemplateChild("N_ResizeHandlePART") as FrameworkElement;
            ne_ResizeHandlePart = GetTemplateChild("NE_ResizeHandlePART") as FrameworkElement;
            e_ResizeHandlePart = GetTemplateChild("E_ResizeHandlePART") as FrameworkElement;
            se_ResizeHandlePart = GetTemplateChild("SE_ResizeHandlePART") as FrameworkElement;
            s_ResizeHandlePart = GetTemplateChild("S_ResizeHandlePART") as FrameworkElement;
            sw_ResizeHandlePart = GetTemplateChild("SW_ResizeHandlePART") as FrameworkElement;
            w_ResizeHandlePart = GetTemplateChild("W_ResizeHandlePART") as FrameworkElement;
        }
        /// <summary>
        /// Adds the pieces of the template.
        /// </summary>
        protected override void AddPieces()
        {
            // A new ScaleTransform replaces any RenderTransform the template set on the container,
            // so the transform exposed by NodeScaleTransform is always the one in use.
            if (resizableContainerPart != null)
            {
                this.nodeScaleTransform = new System.Windows.Media.ScaleTransform();
                resizableContainerPart.RenderTransform = this.nodeScaleTransform;

            }
            // Runs after the template is applied, because the anchor groups only exist in the
            // visual tree from then on.
            GetAnchorGroups();
        }
        /// <summary>
        /// Gets the anchorgroups presented in the control template
        /// </summary>
        internal void GetAnchorGroups()
        {
            // Collects every AnchorGroup below this view, gives each a back reference to this
            // view, and appends it to anchorGroups.
            List<FrameworkElement> children = new List<FrameworkElement>();
            ObjectUtilities.GetChildsOfType(this, children, typeof(AnchorGroup));
            AnchorGroup anchorGroup;
            foreach (FrameworkElement child in children)
            {
                anchorGroup = child as AnchorGroup;
                anchorGroup.ParentNodeView = this;
                anchorGroups.Add(anchorGroup);
            }
        }
        /// <summary>
        /// Attaches the event handlers.
        /// </summary>
        protected override void AttachEventHandlers()
        {
            // LostFocus and IsEnabledChanged are always wired; resize and mouse handlers depend on
            // the IsResizable and IsSelectable flags.
            this.LostFocus += OnLostFocus;
            // Creation-animation views never get resize handlers here, even when IsResizable is
            // true.
            if(IsResizable && !UseAsCreationAnimation)
            {
                AttachResizeHandleEventHandlers();
            }
            this.IsEnabledChanged += OnIsEnabledChanged;
            if (IsSelectable)
            {
                // AttachMouseSensitivePartEventHandlers has no duplicate guard and the
                // IsSelectable callback may already have subscribed KeyUp, so detaching first
                // leaves exactly one subscription of each handler.
                DetachMouseSensitivePartEventHandlers();
                AttachMouseSensitivePartEventHandlers();
            }

            // Listens to the view model so a Layout change made elsewhere moves the link endpoints
            // too.
            if (DataContext != null && DataContext is NodeVM)
            {
                (DataContext as NodeVM).PropertyChanged += Node_PropertyChanged;
            }
        }

        private void Node_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a Layout change is handled, and only once the view belongs to a GraphView,
            // because the anchor transform needs the editor's root canvas.
            if (e.PropertyName == "Layout" && GraphView != null)
            {
                UpdateAnchorTerminalPoints();
            }
        }

        /// <summary>
        /// Called when [lost focus].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Broadcasts a focus-change message naming this view with a null second argument.
            Messenger.Default.Send(new FocusedElementViewChangedEventArgs(this, null));
        }
        /// <summary>
        /// Called when [is enabled changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Re-runs the state logic so the Disabled state is applied when IsEnabled becomes
            // false.
            GotoState(true);
        }

        /// <summary>
        /// No check for an existing subscription: each call adds one more of every handler, which
        /// is why callers detach first.
        /// </summary>
        protected void AttachMouseSensitivePartEventHandlers()
        {
            if (MouseSensitivePart != null)
            {
                MouseSensitivePart.MouseEnter += OnMouseSensitivePartMouseEnter;
                MouseSensitivePart.MouseLeave += OnMouseSensitivePartMouseLeave;
                MouseSensitivePart.MouseLeftButtonDown += OnMouseSensitivePartMouseLeftButtonDown;
                MouseSensitivePart.MouseLeftButtonUp += OnMouseSensitivePartMouseLeftButtonUp;
                MouseSensitivePart.MouseMove += OnMouseSensitivePartMouseMove;
            }

            // KeyUp is wired even when there is no mouse-sensitive part; it only reaches this view
            // while it has focus, which the Select mouse down gives it.
            this.KeyUp += OnKeyUp;
        }



        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            // Delete asks for this node to be removed by sending its graph view model and node
            // key; the cursor ID on the mouse part is set to "None" first.
            if (e.Key == Key.Delete)
            {
                if (GraphView != null)
                {
                    if (this.MouseSensitivePart != null)
                        this.MouseSensitivePart.SetValue(CursorManager.IDProperty, "None");
                    Messenger.Default.Send<DeleteElementEventArgs>(new DeleteElementEventArgs(this.GraphView.GraphVM, this.Node.Key));

                }
            }
        }

        

        /// <summary>
        /// Removing a handler that is not subscribed is a no-op in C#, so this is safe to call in
        /// any state.
        /// </summary>
        protected void DetachMouseSensitivePartEventHandlers()
        {
            if (MouseSensitivePart != null)
            {
                MouseSensitivePart.MouseEnter -= OnMouseSensitivePartMouseEnter;
                MouseSensitivePart.MouseLeave -= OnMouseSensitivePartMouseLeave;
                MouseSensitivePart.MouseLeftButtonDown -= OnMouseSensitivePartMouseLeftButtonDown;
                MouseSensitivePart.MouseLeftButtonUp -= OnMouseSensitivePartMouseLeftButtonUp;
                MouseSensitivePart.MouseMove -= OnMouseSensitivePartMouseMove;
            }

            this.KeyUp -= OnKeyUp;
        }
        /// <summary>
        /// Detaches the event handlers to release memory
        /// </summary>
        protected override void DetachEventHandlers()
        {
            // Also removes the Unloaded subscription added in the constructor, so one unload runs
            // this cleanup once.
            this.Unloaded -= NodeView_Unloaded;
            this.LostFocus -= OnLostFocus;
            this.IsEnabledChanged -= OnIsEnabledChanged;
            // Same condition as in AttachEventHandlers; DetachResizeHandleEventHandlers checks its
            // own flag as well.
            if (IsResizable && !UseAsCreationAnimation)
            {
                DetachResizeHandleEventHandlers();
            }

            

            // Detached without testing IsSelectable, since IsSelectable may have changed after the
            // handlers were attached.
            DetachMouseSensitivePartEventHandlers();

            // Unsubscribes from whatever NodeVM is the DataContext at this moment.
            if (DataContext != null && DataContext is NodeVM)
            {
                (DataContext as NodeVM).PropertyChanged -= Node_PropertyChanged;
            }
        }

        /// <summary>
        /// Activates the correct visual state according to afterstate of dependencyproperties
        /// </summary>
        /// <param name="useTransitions">if set to <c>true</c> the visual state transition will show animations, otherwise the visual state change is directly applied.</param>
        protected override void GotoState(bool useTransitions)
        {
            // The base states are applied first, then the node-specific ones; the attributes put
            // Resized in CommonStates and RejectingConnection in ConnectionStates, so both can be
            // active together.
            base.GotoState(useTransitions);
            if (!IsEnabled)
            {
                VisualStateManager.GoToState(this, "Disabled", useTransitions);
            }
            // A false flag applies no state here, so leaving Resized or RejectingConnection
            // depends on base.GotoState choosing another state in that group.
            if(isResized)
            {
                VisualStateManager.GoToState(this, "Resized", useTransitions);
            }
            if (isRejectingConnection)
            {
                VisualStateManager.GoToState(this, "RejectingConnection", useTransitions);
            }
        }

        /// <summary>
        /// Prefers the Canvas.Left/Top of ContentPresenter, otherwise of the view itself; with the
        /// presenter at Left 100, Top 40 the result is (100, 40).
        /// </summary>
        public Point TopLeft
        {
            get
            {
                if (ContentPresenter != null)
                    return new Point(Canvas.GetLeft(ContentPresenter), Canvas.GetTop(ContentPresenter));
                else
                    return new Point(Canvas.GetLeft(this), Canvas.GetTop(this));
            }
        }
        /// <summary>
        /// The presenter branch adds ActualHeight, the fallback adds Height, which is NaN in
        /// Silverlight when no explicit Height is set; top 40 with ActualHeight 60 gives y = 100.
        /// </summary>
        public Point BottomLeft
        {
            get
            {
                if (ContentPresenter != null)
                    return new Point(Canvas.GetLeft(ContentPresenter), Canvas.GetTop(ContentPresenter) + this.ActualHeight);
                else
                    return new Point(Canvas.GetLeft(this), Canvas.GetTop(this) + this.Height);
            }
        }
        /// <summary>
        /// Adds ActualWidth and ActualHeight to the presenter position; with (100, 40) and a size
        /// of 80 by 60 the corner is (180, 100).
        /// </summary>
        public Point BottomRight
        {
            get
            {
                if (ContentPresenter != null)
                    return new Point(Canvas.GetLeft(ContentPresenter) + ActualWidth, Canvas.GetTop(ContentPresenter) + this.ActualHeight);
                else
                    return new Point(Canvas.GetLeft(this) + Width, Canvas.GetTop(this) + this.Height);
            }
        }
        /// <summary>
        /// Same x as BottomRight and same y as TopLeft; (100, 40) with ActualWidth 80 gives (180,
        /// 40).
        /// </summary>
        public Point TopRight
        {
            get
            {
                if (ContentPresenter != null)
                    return new Point(Canvas.GetLeft(ContentPresenter) + ActualWidth, Canvas.GetTop(ContentPresenter));
                else
                    return new Point(Canvas.GetLeft(this) + Width, Canvas.GetTop(this));
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The lists are created here so AnchorGroups and the link view lists are never null, even
        /// before the template is applied.
        /// </summary>
        public NodeView()
        {
            this.DefaultStyleKey = typeof(NodeView);

            anchorGroups = new List<AnchorGroup>();
            incomingLinkViews = new List<LinkView>();
            outgoingLinkViews = new List<LinkView>();
            // Unloaded triggers DetachEventHandlers, which also removes this subscription.
            this.Unloaded += NodeView_Unloaded;
        }

        private void NodeView_Unloaded(object sender, RoutedEventArgs e)
        {
            DetachEventHandlers();
        }

        /// <summary>
        /// Each overload chains to the default constructor so the lists, style key and Unloaded
        /// hook are always set up.
        /// </summary>
        public NodeView(bool useAsCreationAnimation)
            : this()
        {
            // Must be set before the template is applied, since GetParts and AttachEventHandlers
            // read the flag at that point.
            this.useAsCreationAnimation = useAsCreationAnimation;
        }

        /// <summary>
        /// Most handlers test GraphView for null and do nothing without it, so a view built without
        /// a container ignores mouse input until one is assigned.
        /// </summary>
        public NodeView(GraphView container)
            : this()
        {
            this.GraphView = container;
        }

        public NodeView(NodeVM node)
            : this()
        {
            this.node = node;
        }

        #endregion
        /// <summary>
        /// The clone shares the same GraphView and the same NodeVM reference; template parts, flags
        /// and anchor groups are not copied and are rebuilt when the clone's template is applied.
        /// </summary>
        public override ElementView Clone()
        {
            NodeView node = new NodeView(this.GraphView) { Node = this.Node };
            return node;
        }
        #region Fields

        public NodeVM Node
        {
            get { return node; }
            set { node = value; }
        }

        /// <summary>
        /// The list instance is fixed; callers see anchor groups added later by GetAnchorGroups.
        /// </summary>
        public List<AnchorGroup> AnchorGroups
        {
            get { return anchorGroups; }
        }

        public FrameworkElement ResizableContainerPart
        {
            get { return resizableContainerPart; }
        }
        public ScaleTransform NodeScaleTransform
        {
            get { return this.nodeScaleTransform; }
        }

        public FrameworkElement MouseSensitivePart
        {
            get { return mouseSensitivePart; } 
        }
        public FrameworkElement NW_ResizeHandlePart
        {
            get { return nw_ResizeHandlePart; }
        }
        public FrameworkElement N_ResizeHandlePart
        {
            get { return n_ResizeHandlePart; }
        }
        public FrameworkElement NE_ResizeHandlePart
        {
            get { return ne_ResizeHandlePart; }
        }
        public FrameworkElement E_ResizeHandlePart
        {
            get { return e_ResizeHandlePart; }
        }
        public FrameworkElement SE_ResizeHandlePart
        {
            get { return se_ResizeHandlePart; }
        }
        public FrameworkElement S_ResizeHandlePart
        {
            get { return s_ResizeHandlePart; }
        }
        public FrameworkElement SW_ResizeHandlePart
        {
            get { return sw_ResizeHandlePart; }
        }
        public FrameworkElement W_ResizeHandlePart
        {
            get { return w_ResizeHandlePart; }
        }

        /// <summary>
        /// Null whenever the parent is not a Canvas, including before the view has a parent.
        /// </summary>
        public Canvas HostCanvas
        {
            get { return Parent as Canvas; }
        }

        /// <summary>
        /// The result depends only on whether the node type definition has a non-empty
        /// LinkStubTypeDefKey: a key of "A" gives true, a null or empty key gives false.
        /// </summary>
        public bool HasLinkViewStub(LinkView stub)
        {
            bool hasLinkViewStub = false;
            string linkViewStubTypeDefKey = this.Node.Node.Type.NodeTypeDefinition.LinkStubTypeDefKey;
            if (!string.IsNullOrEmpty(linkViewStubTypeDefKey))
                hasLinkViewStub = true;
            return hasLinkViewStub;
        }
        /// <summary>
        /// The setter reapplies all visual states on every assignment, even when the value does not
        /// change.
        /// </summary>
        public bool IsResized
        {
            get { return isResized; }
            set
            {
                isResized = value;
                GotoState(true);
            }
        }
        public bool IsRejectingConnection
        {
            get { return isRejectingConnection; }
            set
            {
                isRejectingConnection = value;
                GotoState(true);
            }
        }
        /// <summary>
        /// Plain flags with no visual state; the enter, leave and mouse-up handlers read and set
        /// the backing fields directly.
        /// </summary>
        public bool IsSourceNodeOfDraggedLink
        {
            get { return isSourceNodeOfDraggedLink; }
            set { isSourceNodeOfDraggedLink = value; }
        }
        public bool IsTargetNodeOfDraggedLink
        {
            get { return isTargetNodeOfDraggedLink; }
            set { isTargetNodeOfDraggedLink = value; }
        }
        public List<LinkView> OutgoingLinkViews
        {
            get { return outgoingLinkViews; }
        }
        public List<LinkView> IncomingLinkViews
        {
            get { return incomingLinkViews; }
        }

        #endregion

        /// <summary>
        /// The order matters: parts must be fetched before AddPieces uses the container and before
        /// handlers are attached to them, GotoState(false) sets the start state without
        /// transitions, and GraphView is told last so it sees a view with parts and anchor groups
        /// ready.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            GetParts();
            AddPieces();
            AttachEventHandlers();
            GotoState(false);
            if(GraphView != null)
                GraphView.OnNodeAdded(this);
        }
        /// <summary>
        /// Collapses all eight resize handles, each only when the template provides it.
        /// </summary>
        public virtual void HideFocusParts()
        {
            if(this.N_ResizeHandlePart != null)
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
        /// Restores each handle's visibility from the view model rather than making all visible, so
        /// a node can keep some handles hidden; Node must be set.
        /// </summary>
        public virtual void ShowFocusParts()
        {
            if (this.N_ResizeHandlePart != null)
                this.N_ResizeHandlePart.Visibility = this.Node.N_ResizeHandlePartVisibility;
            if (this.NE_ResizeHandlePart != null)
                this.NE_ResizeHandlePart.Visibility = this.Node.NE_ResizeHandlePartVisibility;
            if (this.E_ResizeHandlePart != null)
                this.E_ResizeHandlePart.Visibility = this.Node.E_ResizeHandlePartVisibility;
            if (this.SE_ResizeHandlePart != null)
                this.SE_ResizeHandlePart.Visibility = this.Node.SE_ResizeHandlePartVisibility;
            if (this.S_ResizeHandlePart != null)
                this.S_ResizeHandlePart.Visibility = this.Node.S_ResizeHandlePartVisibility;
            if (this.SW_ResizeHandlePart != null)
                this.SW_ResizeHandlePart.Visibility = this.Node.SW_ResizeHandlePartVisibility;
            if (this.W_ResizeHandlePart != null)
                this.W_ResizeHandlePart.Visibility = this.Node.W_ResizeHandlePartVisibility;
            if (this.NW_ResizeHandlePart != null)
                this.NW_ResizeHandlePart.Visibility = this.Node.NW_ResizeHandlePartVisibility;
        }
        #region eventhandlers

        /// <summary>
        /// NW corner: both directions are set on the view model, the opposite BottomRight corner is
        /// passed as the fixed point, and -1 is passed for both move-point coordinates as for every
        /// corner handle.
        /// </summary>
        private void NW_ResizeHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Node.VerticalResizeDirection = OrthogonalDirection.North;
            this.Node.HorizontalResizeDirection = OrthogonalDirection.West;
            // The grab offset is the mouse point minus the node's top-left corner, shifted by the
            // type's position offset; TopLeft (100, 40), offset (5, 5) and mouse (103, 44) give an
            // offset of (-2, -1).
            double originX = this.TopLeft.X + Node.Node.Type.NodeTypeDefinition.PositionOffsetX;
            double originY = this.TopLeft.Y + Node.Node.Type.NodeTypeDefinition.PositionOffsetY;
            Point mousePosition = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart);
            double mousePositionX = mousePosition.X;
            double mousePositionY = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;
            Point resizeOffset = new Point(mousePositionX - originX, mousePositionY - originY);
            ResizeHandle_MouseLeftButtonDown(BottomRight, -1, -1, resizeOffset, sender, e);
        }
        /// <summary>
        /// N edge: only the vertical offset is measured, and TopRight.X is passed for the
        /// horizontal coordinate that this handle does not resize.
        /// </summary>
        private void N_ResizeHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Node.VerticalResizeDirection = OrthogonalDirection.North;
            this.Node.HorizontalResizeDirection = OrthogonalDirection.Undefined;
            double originY = this.TopLeft.Y + Node.Node.Type.NodeTypeDefinition.PositionOffsetY;
            double mousePositionY = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;
            Point resizeOffset = new Point(0, mousePositionY - originY);
            ResizeHandle_MouseLeftButtonDown(BottomLeft, TopRight.X, -1, resizeOffset, sender, e);
        }
        /// <summary>
        /// NE corner: the origin is the right edge, found by adding the container's Width to the
        /// left edge, and BottomLeft stays fixed.
        /// </summary>
        private void NE_ResizeHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Node.VerticalResizeDirection = OrthogonalDirection.North;
            this.Node.HorizontalResizeDirection = OrthogonalDirection.East;
            double originX = this.TopLeft.X + Node.Node.Type.NodeTypeDefinition.PositionOffsetX + this.ResizableContainerPart.Width;
            double originY = this.TopLeft.Y + Node.Node.Type.NodeTypeDefinition.PositionOffsetY;
            Point mousePosition = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart);
            double mousePositionX = mousePosition.X;
            double mousePositionY = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;
            Point resizeOffset = new Point(mousePositionX - originX, mousePositionY - originY);
            ResizeHandle_MouseLeftButtonDown(BottomLeft, -1, -1, resizeOffset, sender, e);
        }
        /// <summary>
        /// E edge: only the horizontal offset from the right edge is measured; TopLeft is fixed and
        /// BottomRight.Y is passed for the vertical coordinate.
        /// </summary>
        private void E_ResizeHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Node.VerticalResizeDirection = OrthogonalDirection.Undefined;
            this.Node.HorizontalResizeDirection = OrthogonalDirection.East;
            double originX = this.TopLeft.X + Node.Node.Type.NodeTypeDefinition.PositionOffsetX + this.ResizableContainerPart.Width;
            double mousePositionX = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).X;
            Point resizeOffset = new Point(mousePositionX - originX, 0);
            ResizeHandle_MouseLeftButtonDown(TopLeft, -1, BottomRight.Y, resizeOffset, sender, e);
        }
        /// <summary>
        /// SE corner: origin is the bottom-right of the container, TopLeft is the fixed point; left
        /// 100, offset 5, Width 80 puts originX at 185.
        /// </summary>
        private void SE_ResizeHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Node.VerticalResizeDirection = OrthogonalDirection.South;
            this.Node.HorizontalResizeDirection = OrthogonalDirection.East;
            double originX = this.TopLeft.X + Node.Node.Type.NodeTypeDefinition.PositionOffsetX + this.ResizableContainerPart.Width;
            double originY = this.TopLeft.Y + Node.Node.Type.NodeTypeDefinition.PositionOffsetY + this.ResizableContainerPart.Height;
            Point mousePosition = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart);
            double mousePositionX = mousePosition.X;
            double mousePositionY = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;
            Point resizeOffset = new Point(mousePositionX - originX, mousePositionY - originY);
            ResizeHandle_MouseLeftButtonDown(TopLeft, -1, -1, resizeOffset, sender, e);
        }
        /// <summary>
        /// S edge: offset measured from the bottom edge only; TopLeft is fixed and BottomRight.X is
        /// passed for the horizontal coordinate.
        /// </summary>
        private void S_ResizeHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Node.VerticalResizeDirection = OrthogonalDirection.South;
            this.Node.HorizontalResizeDirection = OrthogonalDirection.Undefined;
            double originY = this.TopLeft.Y + Node.Node.Type.NodeTypeDefinition.PositionOffsetY + this.ResizableContainerPart.Height;
            double mousePositionY = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;
            Point resizeOffset = new Point(0, mousePositionY - originY);
            ResizeHandle_MouseLeftButtonDown(TopLeft, BottomRight.X, -1, resizeOffset, sender, e);
        }
        /// <summary>
        /// SW corner: origin at the left edge and bottom of the container, with TopRight as the
        /// fixed point.
        /// </summary>
        private void SW_ResizeHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Node.VerticalResizeDirection = OrthogonalDirection.South;
            this.Node.HorizontalResizeDirection = OrthogonalDirection.West;
            double originX = this.TopLeft.X + Node.Node.Type.NodeTypeDefinition.PositionOffsetX;
            double originY = this.TopLeft.Y + Node.Node.Type.NodeTypeDefinition.PositionOffsetY + this.ResizableContainerPart.Height;
            Point mousePosition = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart);
            double mousePositionX = mousePosition.X;
            double mousePositionY = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;
            Point resizeOffset = new Point(mousePositionX - originX, mousePositionY - originY);
            ResizeHandle_MouseLeftButtonDown(TopRight, -1, -1, resizeOffset, sender, e);
        }
        /// <summary>
        /// W edge: offset measured from the left edge only; TopRight is fixed and BottomLeft.Y is
        /// passed for the vertical coordinate.
        /// </summary>
        private void W_ResizeHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Node.VerticalResizeDirection = OrthogonalDirection.Undefined;
            this.Node.HorizontalResizeDirection = OrthogonalDirection.West;
            double originX = this.TopLeft.X + Node.Node.Type.NodeTypeDefinition.PositionOffsetX;
            double mousePositionX = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).X;
            Point resizeOffset = new Point(mousePositionX - originX, 0);
            ResizeHandle_MouseLeftButtonDown(TopRight, -1, BottomLeft.Y, resizeOffset, sender, e);
        }
        /// <summary>
        /// Starts a resize only with the Select tool; the caller has already set the resize
        /// directions on the view model.
        /// </summary>
        private void ResizeHandle_MouseLeftButtonDown(Point nodeCreationPoint, double movePointX, double movePointY, Point resizeOffset, object sender, MouseButtonEventArgs e)
        {
            if (IsResizable && this.GraphView.Editor.ToolBarPart.CurrentToolType == ToolType.Select)
            {
                // Set first so the Resized state shows and the shared move and up handlers start
                // acting.
                IsResized = true;

                // Announces the resize start and marks the node as selected and dragged before the
                // geometry is recorded.
                Messenger.Default.Send(new ResizeNodeEventArgs(this.Node.Key, true));
                Messenger.Default.Send(new SelectElementEventArgs(this.Node.Key, SelectionState.SelectedDragged, false));

                // Start position and size are kept for FinalizeResize, which sends a layout change
                // only if one of them differs at the end.
                this.startCanvasLeft = Canvas.GetLeft(this.ContentPresenter);
                this.startCanvasTop = Canvas.GetTop(this.ContentPresenter);

                startMouseX = e.GetPosition(null).X;
                startMouseY = e.GetPosition(null).Y;

                startNodeWidth = this.ResizableContainerPart.ActualWidth;
                startNodeHeight = this.ResizableContainerPart.ActualHeight;

                FrameworkElement resizingHandle = sender as FrameworkElement;
                // Capturing on the handle keeps its move and up events coming while the pointer
                // leaves the small handle during the drag.
                resizingHandle.CaptureMouse();


                // Bundles this view, the fixed point, the move-point values, the handle and the
                // grab offset for GraphView; child nodes also carry their container rectangle.
                ResizeInfo resizeInfo = new ResizeInfo(this, nodeCreationPoint, movePointX, movePointY, resizingHandle, resizeOffset);
                resizeInfo.MaxWidth = Node.GetMaxResizeWidth();
                if (this.Node is ChildNodeVM)
                    resizeInfo.ContainerRect = (this.Node as ChildNodeVM).GetContainerRect();
                GraphView.InitializeResize(resizeInfo);
                // The handle's cursor is copied to the container and the drawing canvas so it
                // stays the same wherever the pointer goes during the resize.
                this.ResizableContainerPart.Cursor = resizingHandle.Cursor;
                this.GraphView.ElementItemsControlPart.DrawingCanvasPart.Cursor = resizingHandle.Cursor;
            }
        }
        /// <summary>
        /// Ignored unless a resize is active; the new size itself is computed by GraphView, after
        /// which the anchor points are refreshed so links follow the edges.
        /// </summary>
        private void ResizeHandle_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsResized)
            {
                GraphView.drawnNodeView_MouseMovedAnywhere(sender, e);
                UpdateAnchorTerminalPoints();
            }
        }
        private void ResizeHandle_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Directions are reset on every mouse up, even when no resize was started.
            this.Node.VerticalResizeDirection = OrthogonalDirection.Undefined;
            this.Node.HorizontalResizeDirection = OrthogonalDirection.Undefined;
            if (IsResized)
            {
                FrameworkElement resizingHandle = sender as FrameworkElement;
                FinalizeResize(resizingHandle);
            }
        }
        /// <summary>
        /// Internal so GraphView can also end a resize; the capture is released first so the handle
        /// stops receiving events.
        /// </summary>
        internal void FinalizeResize(FrameworkElement resizeHandle)
        {
            resizeHandle.ReleaseMouseCapture();

            IsResized = false;

            // The size is read before the minimum is enforced, and these values are the ones
            // reported as the new layout.
            double newNodeWidth = this.ResizableContainerPart.ActualWidth;
            double newNodeHeight = this.ResizableContainerPart.ActualHeight;


            // Enforces the minimum: with DrawnNodeMinWidth 50 and an ActualWidth of 30, Width
            // becomes 50.
            if (newNodeWidth < this.GraphView.ResizeStartInfo.DrawnNodeMinWidth)
            {
                this.ResizableContainerPart.Width = this.GraphView.ResizeStartInfo.DrawnNodeMinWidth;
            }
            if (newNodeHeight < this.GraphView.ResizeStartInfo.DrawnNodeMinHeight)
            {
                this.ResizableContainerPart.Height = this.GraphView.ResizeStartInfo.DrawnNodeMinHeight;
            }
            // Setting the minimums also replaces the zero minimums left by the creation-animation
            // branch in GetParts.
            this.ResizableContainerPart.MinWidth = this.GraphView.ResizeStartInfo.DrawnNodeMinWidth;
            this.ResizableContainerPart.MinHeight = this.GraphView.ResizeStartInfo.DrawnNodeMinHeight;

            double newCanvasLeft = Canvas.GetLeft(this.ContentPresenter);
            double newCanvasTop = Canvas.GetTop(this.ContentPresenter);


            // Reports only a real change: start (100, 40, 80 by 60) and end (100, 40, 120 by 60)
            // differ in width, so the message carries both layouts.
            if (newNodeWidth != startNodeWidth || newNodeHeight != startNodeHeight || newCanvasLeft != startCanvasLeft || newCanvasTop != startCanvasTop)
            {
                Messenger.Default.Send(new NodeLayoutChangedEventArgs(Node, startCanvasLeft, startCanvasTop, startNodeWidth, startNodeHeight, newCanvasLeft, newCanvasTop, newNodeWidth, newNodeHeight));
            }

            // The resize-end message is sent whether or not the layout changed.
            Messenger.Default.Send(new ResizeNodeEventArgs(this.Node.Key, false));

            Messenger.Default.Send(new SelectElementEventArgs(this.Node.Key, SelectionState.Selected, true));

            // Cursors are reset before GraphView finishes its own resize state.
            this.ResizableContainerPart.Cursor = null;
            this.GraphView.ElementItemsControlPart.DrawingCanvasPart.Cursor = Cursors.Arrow;
            GraphView.FinalizeResize();
        }

        /// <summary>
        /// Called when the [mouse sensitive part mouse enter].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
        protected void OnMouseSensitivePartMouseEnter(object sender, MouseEventArgs e)
        {
            // Handled only once the view belongs to a GraphView; IsMouseOver is set for any tool.
            if (GraphView != null)
            {
                IsMouseOver = true;
                ToolType toolType = GraphView.Editor.ToolBarPart.CurrentToolType;

                // Only during a link drag, on a node other than its source, and only once the
                // source node is known.
                if (this.GraphView.DraggingLinkView && !isSourceNodeOfDraggedLink && GraphView.DraggedLinkViewSourceNode != null)
                {
                    GraphVM graphVM = GraphView.DataContext as GraphVM;
                    // The validator decides whether a link of the dragged type may run from the
                    // source node to this node in this graph.
                    RuleSet rules = graphVM.ModelVM.Validator.CanAddLink(GraphView.DraggedLinkType, GraphView.DraggedLinkViewSourceNode.Node, this.Node, graphVM);
                    bool isFulfilled = rules.IsFulfilled.Value;
                    if (isFulfilled)
                    {
                        // Accepted: the node shows the connecting state and is registered as the
                        // drop target GraphView will connect to.
                        IsConnecting = true;
                        this.isTargetNodeOfDraggedLink = true;
                        GraphView.DraggedLinkViewTargetNode = this;
                    }
                    else
                    {
                        // Refused: the node shows the rejecting state and is not registered, so a
                        // mouse up here cancels the link.
                        IsRejectingConnection = true;
                    }
                }
            }
        }

        /// <summary>
        /// Called when the [mouse sensitive part mouse leave].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
        protected void OnMouseSensitivePartMouseLeave(object sender, MouseEventArgs e)
        {
            if (GraphView != null)
            {
                IsMouseOver = false;
                ToolType toolType = GraphView.Editor.ToolBarPart.CurrentToolType;

                // Clears both the accepted and the refused outcome, since either may have been set
                // on enter; unlike enter, this does not test DraggedLinkViewSourceNode.
                if (this.GraphView.DraggingLinkView && !isSourceNodeOfDraggedLink)
                {
                    IsRejectingConnection = false;
                    IsConnecting = false;
                    GraphView.DraggedLinkViewTargetNode = null;
                    this.isTargetNodeOfDraggedLink = false;
                }
            }
        }

        /// <summary>
        /// Called when the [mouse sensitive part mouse left button down].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        protected void OnMouseSensitivePartMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Which branch runs depends on the current toolbar tool.
            if (GraphView != null)
            {
                ToolType toolType = GraphView.Editor.ToolBarPart.CurrentToolType;

                // With any other tool, focus goes to the graph, so this node's KeyUp Delete
                // handler no longer receives keys.
                if(toolType != ToolType.Select)
                {
                    GraphView.Focus();
                }

                    
                // Selection and drag need both the Select tool and a node type that allows
                // selection.
                if (toolType == ToolType.Select && Node.Node.Type.NodeTypeDefinition.IsSelectable)
                {
                    // Focus lets the node receive the Delete key through OnKeyUp.
                    this.Focus();
                    // Remark: When the node is clicked it should never move because of auto layout. 
                    //   The node should stay at its position at this time to avoid drag and drop inaccuracies.
                    this.Node.AutoLayoutInProgress = false;

                    // Start position and mouse point form the baseline for MoveEventArgs during
                    // the drag and for the change check in FinalizeDrag.
                    this.startCanvasLeft = Canvas.GetLeft(this.ContentPresenter);
                    this.startCanvasTop = Canvas.GetTop(this.ContentPresenter);
                    
                    // Drag start size comes from the container part, as does resize start size.
                    if (this.ResizableContainerPart != null)
                    {
                        startNodeWidth = this.ResizableContainerPart.ActualWidth;
                        startNodeHeight = this.ResizableContainerPart.ActualHeight;
                    }

                    startMouseX = e.GetPosition(null).X;
                    startMouseY = e.GetPosition(null).Y;

                    // Capture is taken for every Select click, so moves and the mouse up reach
                    // this node even when the pointer leaves it.
                    mouseSensitivePart.CaptureMouse();

                    // Drag-start and selection messages are deferred through the dispatcher, so
                    // they are sent after this handler and OnMouseDownElement have returned.
                    if (IsDragable && ResizableContainerPart != null)
                    {
                        this.Dispatcher.BeginInvoke(() =>
                        {
                            Messenger.Default.Send(new DragNodeEventArgs(Node.Key, true));
                            Messenger.Default.Send(new SelectElementEventArgs(Node.Key, SelectionState.SelectedDragged, false));
                        });
                    }
                    else
                    {
                        this.Dispatcher.BeginInvoke(() =>
                        {
                            Messenger.Default.Send(new SelectElementEventArgs(Node.Key, SelectionState.Selected, false));
                        });
                    }
                    // Tells GraphView that this press landed on an element before the shared
                    // mouse-down handling runs.
                    GraphView.MouseDownOnElement = true;
                    OnMouseDownElement(this, e);
                }
                else if (toolType == ToolType.AddLink)
                {
                    // With AddLink the press starts a link drag from this node, which is marked as
                    // the source so its own enter and leave are ignored.
                    this.GraphView.DraggingLinkView = true;
                    IsConnecting = true;
                    this.isSourceNodeOfDraggedLink = true;
                    this.GraphView.StartLinkView(e, this);
                }
            }
        }
        /// <summary>
        /// Called when the [mouse sensitive part mouse move].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
        protected void OnMouseSensitivePartMouseMove(object sender, MouseEventArgs e)
        {
            // Acts only with the Select tool while IsDragged is set; the listener gets the start
            // canvas position and the mouse delta, not a final position.
            if (this.GraphView != null && this.GraphView.Editor.ToolBarPart.CurrentToolType == ToolType.Select && IsDragged)
            {
                currentMouseX = e.GetPosition(null).X;
                currentMouseY = e.GetPosition(null).Y;
                // Start canvas (100, 40) and mouse moved from (300, 200) to (320, 190) give args
                // with start (100, 40) and delta (20, -10).
                MoveEventArgs moveEventArgs = new MoveEventArgs(this.startCanvasLeft, this.startCanvasTop, currentMouseX - startMouseX, currentMouseY - startMouseY);
                this.OnMoveNode(this, moveEventArgs);
                UpdateAnchorTerminalPoints();
            }
        }
        /// <summary>
        /// Called when the [mouse sensitive part mouse left button up].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        protected void OnMouseSensitivePartMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The mouse point is taken in drawing-canvas coordinates; it is only used by the
            // Delete branch.
            if (this.GraphView != null)
            {
                double fromX = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).X;
                double fromY = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart).Y;
                switch (GraphView.Editor.ToolBarPart.CurrentToolType)
                {


                    case ToolType.Select:
                    {
                        // Without a link drag the press ended a drag or a click, which
                        // FinalizeDrag handles.
                        if (!GraphView.DraggingLinkView)
                        {
                            FinalizeDrag(e);
                        }
                        else
                        {
                            // During a link drag with the Select tool, the link ends here only if
                            // this node was accepted as the target; otherwise the rejecting state
                            // is cleared and the editor cancels the link.
                            if (isTargetNodeOfDraggedLink)
                            {
                                Point anchoredPointAbsoluteDesigner = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart);

                                this.GraphView.EndLinkView(anchoredPointAbsoluteDesigner, this);
                            }
                            else
                            {
                                IsRejectingConnection = false;
                                this.GraphView.Editor.CancelLinkView();
                            }
                        }
                    }
                    break;
                    case ToolType.AddLink:
                    {
                        Point toAnchoredPointAbsoluteDesigner = e.GetPosition(this.GraphView.ElementItemsControlPart.DrawingCanvasPart);

                        // With AddLink the link ends only on an accepted target; otherwise this
                        // handler does nothing and the link drag continues.
                        if (isTargetNodeOfDraggedLink)
                        {
                            this.GraphView.EndLinkView(toAnchoredPointAbsoluteDesigner, this);
                        }
                    }
                    break;
                    case ToolType.Delete:
                    {
                        // will be triggered every time when node should be deleted - for nodeswith child elements and cross hierarchys links
                        Object selectionObj = Node.Key;
                                
                        // Sends the node key and the mouse point so the Delete tool can act on
                        // this node.
                        Messenger.Default.Send<ExecuteCurrentToolEventArgs>(new ExecuteCurrentToolEventArgs(this.GraphView.GraphVM, selectionObj, fromX, fromY));
                        break;
                    }
                    
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Internal and callable with a null event argument, in which case the mouse-up element
        /// event is skipped.
        /// </summary>
        internal void FinalizeDrag(MouseButtonEventArgs e)
        {
            // Released for every click, because the Select mouse down always captures.
            mouseSensitivePart.ReleaseMouseCapture();

            // Layout and drag-end messages are sent only when a drag is in progress; a plain click
            // only reselects.
            if (this.IsDragged)
            {
                // Only the position decides whether a layout change is reported; the current size
                // is included so both layouts are complete.
                double newCanvasLeft = Canvas.GetLeft(this.ContentPresenter);
                double newCanvasTop = Canvas.GetTop(this.ContentPresenter);
                double newNodeWidth = this.ResizableContainerPart.ActualWidth;
                double newNodeHeight = this.ResizableContainerPart.ActualHeight;

                // Update node layout only if the position has changed.
                if (newCanvasLeft != this.startCanvasLeft || newCanvasTop != this.startCanvasTop)
                {
                    Messenger.Default.Send(new NodeLayoutChangedEventArgs(Node, startCanvasLeft, startCanvasTop, startNodeWidth, startNodeHeight, newCanvasLeft, newCanvasTop, newNodeWidth, newNodeHeight));
                }

                Messenger.Default.Send(new DragNodeEventArgs(Node.Key, false));
            }
            // The node ends in the Selected state whether or not it moved.
            Messenger.Default.Send(new SelectElementEventArgs(Node.Key, SelectionState.Selected, true));

            // The drop position is the view's own Canvas.Left/Top, unlike the layout values, which
            // come from ContentPresenter.
            DropEventArgs dropEventArgs = new DropEventArgs(Canvas.GetLeft(this), Canvas.GetTop(this));
            
            if(e != null)
                OnMouseUpElement(this, e);

            OnDropNode(this, dropEventArgs);

        }
        /// <summary>
        /// Updates the anchor terminal points.
        /// </summary>
        public virtual void UpdateAnchorTerminalPoints()
        {
            // Skipped until the view has been laid out, since an element with zero width gives no
            // useful transform.
            if (this.ActualWidth > 0)
            {
                foreach (AnchorGroup anchorGroup in AnchorGroups)
                {
                    foreach (Anchor anchor in anchorGroup.AnchorContainerPart.Children)
                    {
                        // Applying the template creates TerminalPointPart for anchors that have
                        // not been templated yet; if it is still null the anchor is skipped.
                        if (anchor.TerminalPointPart == null)
                            anchor.ApplyTemplate();
                        if (anchor.TerminalPointPart != null)
                        {
                            try
                            {
                                // The anchor's origin is mapped into the editor's root canvas, and
                                // that point becomes the endpoint that links attach to.
                                GeneralTransform gt = anchor.TerminalPointPart.TransformToVisual(this.GraphView.Editor.RootCanvasPart);
                                anchor.TerminalPoint = gt.Transform(new Point(0, 0));
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }


        #endregion

        #region delegates and helper classes

        /// <summary>
        /// Represents the callback for the MoveNode event.
        /// </summary>
        /// <param name="node">The view, that represents a <see cref="Node"/> in the diagram.</param>
        /// <param name="e">The data for the MoveNode event.</param>
        public delegate void MoveNodeHandler(NodeView node, MoveEventArgs e);
        /// <summary>
        /// Represents the callback for the DropNode event.
        /// </summary>
        /// <param name="node">The view, that represents a <see cref="Node"/> in the diagram.</param>
        /// <param name="e">The data for the DropNode event.</param>
        public delegate void DropNodeHandler(NodeView node, DropEventArgs e);
        /// <summary>
        /// Represents the callback for the ResizeNode event.
        /// </summary>
        /// <param name="node">The view, that represents a <see cref="Node"/> in the diagram.</param>
        /// <param name="e">The data for the ResizeNode event.</param>
        public delegate void ResizeNodeHandler(NodeView node, ResizeEventArgs e);


        #endregion
    }
}
