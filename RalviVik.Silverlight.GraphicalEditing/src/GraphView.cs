/*
 * Hosts an editable graph drawing: it keeps registries of node and link views, turns mouse input
 * on the drawing canvas into actions chosen by the editor's current tool, and publishes most
 * outcomes as events on the shared aggregator instead of changing the model directly. Views enter
 * three registries at once (lists, a map by model key and a map by view runtime type), and
 * registration also wires their mouse, move and drop events to handlers here. A gesture is spread
 * over several handlers that share fields such as mouseLeftButtonDown, panning, ResizeStartInfo
 * and the dragged-link fields: a press starts it, moves update it and a release or leave ends it.
 * Node creation goes through a temporary preview view tracked by ResizeStartInfo, which is sized
 * or animated, removed again, and followed by a published creation event. Many anchor-point and
 * link-stub refreshes are queued with Dispatcher.BeginInvoke so they run after the current handler
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Collections.Specialized;
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// View class representing a complete Model GraphVM.
    /// </summary>
    [TemplatePart(Name = "ElementItemsControlPART", Type = typeof(ElementItemsControl))]
    [TemplatePart(Name = "ScrollViewerPART", Type = typeof(ScrollViewer))]
    [TemplatePart(Name = "ResizeCanvasPART", Type = typeof(Canvas))]
    public class GraphView : Control
    {
        #region Private fields

        /// <summary>
        /// Root-canvas position of a node at the moment node_Move lifted it out of the drawing
        /// canvas; every later move of that drag adds the raw mouse delta to this value.
        /// </summary>
        private double rootStartCanvasLeft;
        private double rootStartCanvasTop;
        /// <summary>
        /// Drawing-canvas position the dragged node started from, recorded on the first root-mode
        /// move; node_Drop puts the node back here when CanDropNode rejects the drop position.
        /// </summary>
        private double dragStartCanvasLeft;
        private double dragStartCanvasTop;
        /// <summary>
        /// Set true by element mouse-downs, DoAddNodeView, InitializeResize, node_Resize and zoom
        /// clicks; a Select-tool release on the drawing canvas clears focus only while it is false.
        /// This class never sets it back to false itself; that happens only through the
        /// MouseDownOnElement setter.
        /// </summary>
        private bool mouseDownOnElement;
        /// <summary>
        /// True from a left press on the drawing canvas until its release; while true in draw mode,
        /// DrawingCanvasPart_MouseMove keeps retrying to start a drawn node.
        /// </summary>
        private bool mouseLeftButtonDown;
        /// <summary>
        /// Read and written only through the DraggingLinkView property here; EndLinkView resets it
        /// to false when a link drag completes.
        /// </summary>
        private bool draggingLinkView;
        /// <summary>
        /// Link type remembered for the link being dragged; EndLinkView falls back to it when the
        /// toolbar is no longer on the AddLink tool at drop time.
        /// </summary>
        private LinkType draggedLinkType;
        /// <summary>
        /// Temporary link created by StartLinkView that follows the pointer; it is non-null exactly
        /// while a link drag started here is in progress.
        /// </summary>
        private LinkView draggedLinkView;
        /// <summary>
        /// Node the temporary link starts from; set by StartLinkView and cleared by EndLinkView or
        /// by a release that misses every node.
        /// </summary>
        private NodeView draggedLinkViewSourceNode;
        /// <summary>
        /// Node the temporary link is dropped on; EndLinkView sets it before publishing
        /// CreateLinkEvent, and a non-null value at release means no cleanup is needed.
        /// </summary>
        private NodeView draggedLinkViewTargetNode;
        /// <summary>
        /// Owning editor, used for the toolbar state, the root canvas, the link stub and
        /// editor-wide anchor updates; most handlers dereference it without a null check.
        /// </summary>
        private GraphicalEditor editor;
        /// <summary>
        /// NodeViews, LinkViews and the two maps below hold the same views in different shapes; the
        /// register, unregister and delete methods update them together so lookups by list, key or
        /// type agree.
        /// </summary>
        private List<NodeView> nodeViews;
        private List<LinkView> linkViews;
        /// <summary>
        /// Maps a view's runtime type to the registered views of that type; GetElementViewsOfType
        /// hands out clones from these lists.
        /// </summary>
        private Dictionary<Type, List<ElementView>> elementViewsByType;
        /// <summary>
        /// Maps a model element's key to its view, for nodes and links alike, so FindElementView
        /// can resolve either kind with one lookup.
        /// </summary>
        private Dictionary<object, ElementView> elementViewsByKey;
        /// <summary>
        /// Compared by reference in its property setter, so the change event fires only when a
        /// different view (or null) is assigned.
        /// </summary>
        private ElementView selectedElementView;
        private ElementView focusedElementView;
        /// <summary>
        /// Element that bounds node moves and resizes: the drawing canvas (set once the items
        /// control has loaded), the editor's root canvas, null, or any element positioned by
        /// Canvas.Left and Canvas.Top whose actual size gives the bounds.
        /// </summary>
        private FrameworkElement confinement;
        /// <summary>
        /// Scroll bars found inside the scroll viewer on Loaded; their Scroll events trigger a
        /// refresh of all anchor points and the link stub.
        /// </summary>
        private ScrollBar horizontalScrollbar;
        private ScrollBar verticalScrollbar;
        /// <summary>
        /// Last press position in drawing-canvas coordinates, written by HandleMouseEvent; it is
        /// the base of a drawn node's creation point and the point sent with
        /// ExecuteCurrentToolEvent.
        /// </summary>
        private double drawingCanvasMouseDownX;
        private double drawingCanvasMouseDownY;
        /// <summary>
        /// True from a Pan-tool press until the release or the pointer leaving the canvas;
        /// DrawingCanvasPart_MouseMove scrolls only while it is set.
        /// </summary>
        private bool panning;
        /// <summary>
        /// Scroll offsets and pointer position captured when a pan starts; each move computes the
        /// new offset from these start values rather than from the previous move, so rounding does
        /// not accumulate.
        /// </summary>
        private double startScrollOffsetX;
        private double startScrollOffsetY;
        private double startScrollViewerX;
        private double startScrollViewerY;
        /// <summary>
        /// Template parts filled by GetParts; the items control is required, the scroll viewer and
        /// resize canvas may be null when the template lacks them.
        /// </summary>
        private ElementItemsControl elementItemsControlPart;
        private ScrollViewer scrollViewerPart;
        private Canvas resizeCanvasPart;
        public bool ExternalNodesLoaded;
        /// <summary>
        /// Non-null while a node is being drawn or a creation animation runs; it blocks a new
        /// drawing from starting, stops presses from executing the tool, and tells mouse-up to
        /// finalize creation.
        /// </summary>
        internal ResizeInfo ResizeStartInfo;
        /// <summary>
        /// Creation request kept while its animation plays; the completion handler republishes it
        /// as NodeCreationAnimationCompleted and then clears it.
        /// </summary>
        private CreateNodeEventArgs pendingCreateNodeEventArgs;
        /// <summary>
        /// At most one cancellation bubble stays on the canvas: a new cancellation removes the
        /// previous bubble before adding its own.
        /// </summary>
        private BubbleControl nodeCreationCancelledBubble;

        #endregion Private fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphView"/> class.
        /// </summary>
        public GraphView()
        {
            // Selects the default style for this control; its template must provide
            // ElementItemsControlPART, otherwise GetParts throws during OnApplyTemplate.
            this.DefaultStyleKey = typeof(GraphView);
            // All registries start empty. DeregisterElementViews later replaces them with new
            // instances, so a caller that kept a reference to an old NodeViews or LinkViews list
            // would keep the old contents.
            nodeViews = new List<NodeView>();
            linkViews = new List<LinkView>();
            elementViewsByKey = new Dictionary<object, ElementView>();
            elementViewsByType = new Dictionary<Type, List<ElementView>>();
            // Scroll bars are searched for on Loaded, when the scroll viewer's own template has
            // produced them.
            this.Loaded += new RoutedEventHandler(GraphView_Loaded);
        }

        /// <summary>
        /// Collects the ScrollBar elements under the scroll viewer and subscribes to their Scroll
        /// events; with no scroll viewer part, nothing is attached and scrolling triggers no anchor
        /// refresh.
        /// </summary>
        private void GraphView_Loaded(object sender, RoutedEventArgs e)
        {
            if (ScrollViewerPart != null)
            {
                List<FrameworkElement> scrollBars = new List<FrameworkElement>();
                // Fills scrollBars by searching the scroll viewer for ScrollBar elements; the loop
                // below casts each entry to ScrollBar.
                ObjectUtilities.GetChildsOfType(ScrollViewerPart, scrollBars, typeof(ScrollBar));
                foreach (ScrollBar scrollBar in scrollBars)
                {
                    // Any bar that is not horizontal is taken as the vertical one; if several bars
                    // share an orientation, the last one found is kept.
                    if (scrollBar.Orientation == Orientation.Horizontal)
                    {
                        horizontalScrollbar = scrollBar;
                    }
                    else
                    {
                        verticalScrollbar = scrollBar;
                    }
                }

                // A bar that was not found simply leaves its Scroll handler unattached.
                if (horizontalScrollbar != null)
                {
                    horizontalScrollbar.Scroll += new ScrollEventHandler(horizontalScrollbar_Scroll);
                }
                if (verticalScrollbar != null)
                {
                    verticalScrollbar.Scroll += new ScrollEventHandler(verticalScrollbar_Scroll);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphView"/> class.
        /// </summary>
        /// <param name="editor">The editor.</param>
        public GraphView(GraphicalEditor editor)
            : this()
        {
            // The editor is needed by nearly every handler; the parameterless constructor leaves
            // it null until the Editor property is set.
            this.editor = editor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphView"/> class.
        /// </summary>
        /// <param name="editor">The editor.</param>
        /// <param name="graph">The graph.</param>
        public GraphView(GraphicalEditor editor, GraphVM graph)
            : this(editor)
        {
            // GraphVM reads this DataContext back with an 'as' cast, so any context that is not a
            // GraphVM makes GraphVM return null.
            this.DataContext = graph;
        }

        /// <summary>
        /// Creates an empty element view list for each node and link type of the graph type.
        /// </summary>
        private void CreateElementViewsDictionary()
        {
            // Dictionary.Add throws on an existing key, so this succeeds only on a type map that
            // has no entry yet for any of these view types and only when no two node or link types
            // share a view runtime type.
            foreach (NodeType nodeType in this.GraphVM.GraphType.NodeTypes.Values)
            {
                elementViewsByType.Add(nodeType.TypeDefinition.ViewRuntimeType, new List<ElementView>());
            }
            foreach (LinkType linkType in this.GraphVM.GraphType.LinkTypes.Values)
            {
                elementViewsByType.Add(linkType.TypeDefinition.ViewRuntimeType, new List<ElementView>());
            }
        }

        #endregion Constructors

        #region Public Delegates

        /// <summary>
        /// Handler signatures for the selection and focus change events; both pass this view as
        /// sender and carry the old and new element view.
        /// </summary>
        public delegate void SelectedElementViewChangedHandler(GraphView graphView, SelectedElementViewChangedEventArgs e);
        public delegate void FocusedElementViewChangedHandler(GraphView graphView, FocusedElementViewChangedEventArgs e);
        #endregion Public Delegates

        #region Public Events

        /// <summary>
        /// Occurs when the selected element changes.
        /// </summary>
        public event SelectedElementViewChangedHandler SelectedElementViewChanged;

        /// <summary>
        /// Occurs when the focused element changes.
        /// </summary>
        public event FocusedElementViewChangedHandler FocusedElementViewChanged;

        #endregion Public Events

        #region Protected Methods

        /// <summary>
        /// Called when [selected element view changed].
        /// </summary>
        /// <param name="oldElementView">The old element view.</param>
        /// <param name="newElementView">The new element view.</param>
        protected void OnSelectedElementViewChanged(ElementView oldElementView, ElementView newElementView)
        {
            // Nothing is raised when no handler is attached; otherwise handlers receive the
            // previous view and the newly assigned one, either of which may be null.
            if (SelectedElementViewChanged != null)
            {
                SelectedElementViewChangedEventArgs e = new SelectedElementViewChangedEventArgs(oldElementView, newElementView);
                SelectedElementViewChanged(this, e);
            }
        }

        /// <summary>
        /// Called when [focused element view changed].
        /// </summary>
        /// <param name="oldElementView">The old element view.</param>
        /// <param name="newElementView">The new element view.</param>
        protected void OnFocusedElementViewChanged(ElementView oldElementView, ElementView newElementView)
        {
            // Same pattern as the selection event: raised only with subscribers, carrying old and
            // new focused view.
            if (FocusedElementViewChanged != null)
            {
                FocusedElementViewChangedEventArgs e = new FocusedElementViewChangedEventArgs(oldElementView, newElementView);
                FocusedElementViewChanged(this, e);
            }
        }

        #endregion Protected Methods

        /// <summary>
        /// Collection of external links whose changes become external link views in the editor;
        /// AttachEventHandlers subscribes to its CollectionChanged, so it must be non-null when
        /// OnApplyTemplate runs.
        /// </summary>
        public static DependencyProperty ExternalLinksProperty = DependencyProperty.Register("ExternalLinks", typeof(LinkVMList), typeof(GraphView), new PropertyMetadata(new PropertyChangedCallback(OnExternalLinksPropertyChanged)));

        public LinkVMList ExternalLinks
        {
            get
            {
                return (LinkVMList)GetValue(GraphView.ExternalLinksProperty);
            }
            set
            {
                SetValue(GraphView.ExternalLinksProperty, value);
            }
        }

        /// <summary>
        /// Set true by the first left press on the drawing canvas and exposed read-only through
        /// IsUserActive; nothing in this class sets it back to false.
        /// </summary>
        bool isUserActive;

        /// <summary>
        /// Called when [external links property changed].
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnExternalLinksPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GraphView graphView = (GraphView)d;
            LinkVMList linkVMList = (LinkVMList)e.NewValue;
        }

        /// <summary>
        /// Mirrors changes of ExternalLinks into the editor: added links are registered as external
        /// link views, removed links are unregistered and their end nodes refreshed, and a Reset
        /// without new items unregisters every external link view.
        /// </summary>
        void ExternalLinks_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (LinkVM link in e.NewItems)
                    {
                        Editor.RegisterExternalLinkView(link);
                    }
                    // Anchor points are refreshed once for the whole batch, queued on the
                    // Dispatcher so the update runs after this handler and the registrations above
                    // have finished.
                    this.Dispatcher.BeginInvoke(delegate()
                    {
                        Editor.UpdateAllAnchorTerminalPoints();
                    });
                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (LinkVM linkVM in e.OldItems)
                    {
                        // FindLinkView scans LinkViews by key; a removed link without a registered
                        // view is skipped silently.
                        LinkView link = FindLinkView(linkVM.Key);
                        if (link != null)
                        {
                            // The end nodes are copied into locals before unregistering, so the
                            // queued lambdas refresh exactly the two nodes this link connected.
                            NodeView sourceNodeView = link.SourceNode;
                            NodeView targetNodeView = link.TargetNode;
                            Editor.UnregisterExternalLinkView(link);
                            Dispatcher.BeginInvoke((Action)(() => sourceNodeView.UpdateAnchorTerminalPoints()));
                            Dispatcher.BeginInvoke((Action)(() => targetNodeView.UpdateAnchorTerminalPoints()));
                        }
                    }
                    break;

                case NotifyCollectionChangedAction.Reset:
                    // A Reset normally carries no NewItems, so this path clears all external link
                    // views at once.
                    if (e.NewItems == null)
                    {
                        Editor.UnregisterExternalLinkViews();
                    }
                    break;
            }
        }

        #region Dependency properties and corresponding properties

        /// <summary>
        /// DependencyProperty which identifies the GraphTypeKey property.
        /// </summary>
        public static DependencyProperty GraphTypeKeyProperty =  DependencyProperty.Register("GraphTypeKey", typeof(string), typeof(GraphView), null);

        /// <summary>
        /// Gets or sets the GraphTypeKey property.
        /// </summary>
        /// <value>The GraphTypeKey property.</value>
        public string GraphTypeKey
        {
            get { return (string)GetValue(GraphView.GraphTypeKeyProperty); }
            set { SetValue(GraphView.GraphTypeKeyProperty, value); }
        }

        #endregion

        #region Pulic properties

        /// <summary>
        /// Gets or sets a value indicating whether [mouse down on element].
        /// </summary>
        /// <value><c>true</c> if [mouse down on element]; otherwise, <c>false</c>.</value>
        public bool MouseDownOnElement
        {
            get
            {
                return this.mouseDownOnElement;
            }
            set
            {
                this.mouseDownOnElement = value;
            }
        }

        #endregion

        #region Protected Methods 

        /// <summary>
        /// Called when the node was added to the graphview.
        /// </summary>
        /// <param name="nodeView">The node view.</param>
        public virtual void OnNodeAdded(NodeView nodeView)
        {
            //nothing to do here.
        }

        /// <summary>
        /// Can be checked by the application whether the element views are to be registered or whether the application
        /// does this on its own.
        /// </summary>
        /// <value><c>true</c> if [must register elements]; otherwise, <c>false</c>.</value>
        public virtual bool MustRegisterElements
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Called after the external nodes and links have been registered.
        /// </summary>
        public virtual void ElementsRegistered()
        {
        }

        /// <summary>
        /// Called on OnElemenItemsChanged-Event in Editor.
        /// </summary>
        /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        public virtual void OnElementItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            // A Reset means the element items were cleared, so selection and focus drop to null,
            // raising both change events with null as the new view.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                SelectedElementView = null;
                FocusedElementView = null;
            }
        }

        /// <summary>
        /// Gets the parts.
        /// </summary>
        protected virtual void GetParts()
        {
            // ElementItemsControlPART is the only mandatory part: a missing one throws. It
            // receives a back reference to this view, and its Loaded handler later sets the
            // confinement.
            elementItemsControlPart = GetTemplateChild("ElementItemsControlPART") as ElementItemsControl;
            if (ElementItemsControlPart == null)
            {
                throw new Exception("ElementItemsControlPart not found in control template!");
            }
            ElementItemsControlPart.GraphView = this;
            ElementItemsControlPart.Loaded += new RoutedEventHandler(ElementItemsControlPart_Loaded);

            // Optional: without it panning and scroll-bar tracking have nothing to work on.
            scrollViewerPart = GetTemplateChild("ScrollViewerPART") as ScrollViewer;

            // Optional: when present, each size change of this canvas recomputes internal anchor
            // points and repositions the editor's link stub.
            resizeCanvasPart = GetTemplateChild("ResizeCanvasPART") as Canvas;
            if (resizeCanvasPart != null)
            {
                resizeCanvasPart.SizeChanged += new SizeChangedEventHandler(resizeCanvasPart_SizeChanged);
            }
        }

        /// <summary>
        /// Runs on every size change of the resize canvas; only nodes not hosted externally get
        /// their anchors recomputed before the link stub moves.
        /// </summary>
        private void resizeCanvasPart_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateInternalAnchorTerminalPoints();
            Editor.RepositionLinkViewStub();
        }

        /// <summary>
        /// Elements the items control part loaded.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        protected virtual void ElementItemsControlPart_Loaded(object sender, RoutedEventArgs e)
        {
            // sender is the items control; its GetParts must run first because DrawingCanvasPart
            // is read on the next line, and the drawing canvas becomes the default confinement for
            // node moves and resizes.
            ElementItemsControl partElementItemsControl = sender as ElementItemsControl;
            partElementItemsControl.GetParts();
            this.Confinement = ElementItemsControlPart.DrawingCanvasPart;
        }

        /// <summary>
        /// Adds the pieces.
        /// </summary>
        protected virtual void AddPieces()
        {
        }

        /// <summary>
        /// Called when ZoomRate was changed.
        /// </summary>
        /// <param name="zoomRate">The zoom rate.</param>
        public virtual void OnZoomRateChanged(double zoomRate)
        {
            // Queued on the Dispatcher so the anchor update runs after the current zoom-change
            // call returns; externally hosted nodes are not updated on this path.
            Dispatcher.BeginInvoke((Action)(() =>
            {
                this.UpdateInternalAnchorTerminalPoints();
            }));
        }

        /// <summary>
        /// Gets or sets a value indicating whether [dragging link view].
        /// </summary>
        /// <value><c>true</c> if [dragging link view]; otherwise, <c>false</c>.</value>
        public bool DraggingLinkView
        {
            get { return draggingLinkView;  }
            set { draggingLinkView = value;  }
        }

        /// <summary>
        /// Gets a value indicating whether the user is currently interacting with the view.
        /// </summary>
        /// <value><c>true</c> if [is user interaction active]; otherwise, <c>false</c>.</value>
        public bool IsUserActive
        {
            get { return this.isUserActive;  }
        }

        #endregion

        #region OnApplyTemplate

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // Order matters: GetParts fills the part fields, AddPieces is an empty hook for
            // subclasses, and AttachEventHandlers reads ExternalLinks and ElementItemsControlPart,
            // so it must come last.
            base.OnApplyTemplate();

            GetParts();
            AddPieces();
            AttachEventHandlers();
        }
        #endregion OnApplyTemplate

        #region Event handling

        /// <summary>
        /// Attaches the event handlers.
        /// </summary>
        protected virtual void AttachEventHandlers()
        {
            // Throws if ExternalLinks is still null. The aggregator subscriptions below receive
            // events for every graph; the two creation handlers filter on TargetGraphVM
            // themselves.
            ExternalLinks.CollectionChanged += new NotifyCollectionChangedEventHandler(ExternalLinks_CollectionChanged);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<NodeLayoutChangedEvent>().Subscribe(OnNodeLayoutChanged);

            Canvas canvas = this.ElementItemsControlPart.DrawingCanvasPart;

            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<RunNodeCreationAnimation>().Subscribe(OnRunNodeCreationAnimation);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<RunNodeCreationCancelledAnimation>().Subscribe(OnRunNodeCreationCancelledAnimation);
        }

        /// <summary>
        /// Reacts to any node layout change by queuing an editor-wide refresh of internal anchor
        /// points and the link stub; the event arguments are not inspected.
        /// </summary>
        public void OnNodeLayoutChanged(NodeLayoutChangedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(delegate()
            {
                Editor.UpdateInternalAnchorTerminalPoints();
                Editor.RepositionLinkViewStub();
            });
        }

        void verticalScrollbar_Scroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e)
        {
            OnScrollViewerPartScroll();
        }

        void horizontalScrollbar_Scroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e)
        {
            OnScrollViewerPartScroll();
        }

        /// <summary>
        /// Both scroll bars end up here. Unlike the zoom and resize paths, this refreshes every
        /// node's anchors, externally hosted ones included, plus the link stub, queued to run after
        /// the scroll event.
        /// </summary>
        protected virtual void OnScrollViewerPartScroll()
        {
            this.Dispatcher.BeginInvoke(
               delegate()
               {
                   UpdateAllAnchorTerminalPoints();
                   Editor.RepositionLinkViewStub();
               });
        }

        #endregion Event handling

        #region Building the ElementViews dictionaries and handling ElementView registration

        #region Public properties

        /// <summary>
        /// Gets the element items control part.
        /// </summary>
        public ElementItemsControl ElementItemsControlPart
        {
            get { return elementItemsControlPart;  }
        }

        public ScrollViewer ScrollViewerPart
        {
            get { return scrollViewerPart; }
        }

        /// <summary>
        /// Gets the resize canvas part.
        /// </summary>
        /// <value>The resize canvas part.</value>
        public Canvas ResizeCanvasPart
        {
            get { return resizeCanvasPart; }
        }

        /// <summary>
        /// Zoom scale used to turn mouse deltas into unscaled canvas units in node_Move,
        /// node_Resize and the link-end handlers; reading it before the items control part exists
        /// throws.
        /// </summary>
        public ScaleTransform CanvasScaleTransform
        {
            get { return ElementItemsControlPart.ScaleTransformPart; }
        }

        public GraphicalEditor Editor
        {
            get { return editor; }
            set { editor = value; }
        }

        /// <summary>
        /// Null whenever the DataContext is not a GraphVM; the creation handlers compare against it
        /// to pick events meant for this view.
        /// </summary>
        public GraphVM GraphVM 
        {
            get { return this.DataContext as GraphVM; }
        }

        public List<NodeView> NodeViews
        {
            get { return nodeViews; }
        }

        public List<LinkView> LinkViews
        {
            get { return linkViews; }
        }

        /// <summary>
        /// Exposes the live key map, so changes made through it bypass the type map and the lists.
        /// </summary>
        public Dictionary<object, ElementView> ElementViewsByKey
        {
            get { return elementViewsByKey; }
        }

        /// <summary>
        /// Live type map for subclasses; GetElementViewsOfType is the public path and returns
        /// clones instead.
        /// </summary>
        protected Dictionary<Type, List<ElementView>> ElementViewsByType
        {
            get { return elementViewsByType; }
        }
        
        /// <summary>
        /// Builds a list of cloned ElementView instances from the elementViewsByType dictionary.
        /// </summary>
        /// <param name="elementViewRuntimeType">Type of the element view runtime.</param>
        /// <returns></returns>
        public List<ElementView> GetElementViewsOfType(Type elementViewRuntimeType)
        {
            // Returns null, not an empty list, for a type with no entry; otherwise a new list of
            // Clone() results in registry order. Example: two registered views of the type give a
            // two-item list whose items are clones, and the list itself is separate from the
            // registry.
            List<ElementView> buildedViews = null;
            if (elementViewsByType.ContainsKey(elementViewRuntimeType))
            {
                buildedViews = new List<ElementView>();
                foreach (ElementView element in elementViewsByType[elementViewRuntimeType])
                {
                    buildedViews.Add(element.Clone());
                }
            }
            return buildedViews;
        }

        /// <summary>
        /// Gets or sets the selected_element_view.
        /// </summary>
        /// <value>The selected_element_view.</value>
        public ElementView SelectedElementView
        {
            get { return selectedElementView;  }
            set
            {
                // The previous value is kept so the change event can report both; assigning the
                // current view again raises nothing.
                ElementView elementView = selectedElementView;
                if (elementView != value)
                {
                    selectedElementView = value;
                    OnSelectedElementViewChanged(elementView, selectedElementView);
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the focused_element_view.
        /// </summary>
        /// <value>The focused_element_view.</value>
        public ElementView FocusedElementView
        {
            get { return focusedElementView; }
            set
            {
                // Same reference comparison as SelectedElementView: only a different value updates
                // the field and raises FocusedElementViewChanged.
                ElementView elementView = focusedElementView;
                if (elementView != value)
                {
                    focusedElementView = value;
                    OnFocusedElementViewChanged(elementView, focusedElementView);
                }
            }
        }


        /// <summary>
        /// Hides all focus parts.
        /// </summary>
        public void HideAllFocusParts()
        {
            // Covers node views only; link views keep their focus parts.
            foreach (NodeView nodeView in NodeViews)
            {
                nodeView.HideFocusParts();
            }
        }

        /// <summary>
        /// Shows all focus parts.
        /// </summary>
        public void ShowAllFocusParts()
        {
            foreach (NodeView nodeView in NodeViews)
            {
                nodeView.ShowFocusParts();
            }
        }

        /// <summary>
        /// Sets the cursor of all elements.
        /// </summary>
        public void SetAllElementCursors(Cursor cursor)
        {
            // Sets the Cursor property directly on each node's mouse-sensitive part; nodes without
            // that part and all link views are left as they are.
            foreach (NodeView nodeView in NodeViews)
            {
                if (nodeView.MouseSensitivePart != null)
                {
                    nodeView.MouseSensitivePart.Cursor = cursor;
                }
            }
        }

        /// <summary>
        /// Sets the cursor of all elements.
        /// </summary>
        public void SetAllElementCursors(string cursorName, bool applyToExternalNodes)
        {
            // Sets a cursor id through the CursorManager attached property instead of the Cursor
            // property. Externally hosted nodes are skipped unless applyToExternalNodes is true;
            // nodes without a mouse-sensitive part are always skipped.
            foreach (NodeView nodeView in NodeViews)
            {
                if (nodeView.MouseSensitivePart != null)
                {
                    // nodeView.Node and its type definition must be non-null here for any node
                    // that has a mouse-sensitive part.
                    if (applyToExternalNodes || nodeView.Node.NodeType.TypeDefinition.HostType != DrawingHostType.External)
                    {
                        nodeView.MouseSensitivePart.SetValue(Controls4.CursorManager.IDProperty, cursorName);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the cursor of all elements.
        /// </summary>
        public void ClearAllElementCursors()
        {
            foreach (NodeView nodeView in NodeViews)
            {
                if (nodeView.MouseSensitivePart != null)
                {
                    // Resets the cursor id on every node that has a mouse-sensitive part,
                    // externally hosted nodes included.
                    nodeView.MouseSensitivePart.SetValue(Controls4.CursorManager.IDProperty, "");
				}
            }
        }

        #endregion Public properties

        /// <summary>
        /// Deregisters of all the element views and clears the lists.
        /// </summary>
        public void DeregisterElementViews()
        {
            // Replaces all four registries with new empty instances; event handlers attached to
            // previously registered views are not detached here.
            nodeViews = new List<NodeView>();
            linkViews = new List<LinkView>();
            elementViewsByKey = new Dictionary<object, ElementView>();
            elementViewsByType = new Dictionary<Type, List<ElementView>>();
        }
        
        /// <summary>
        /// Deregisters a nodeView
        /// </summary>
        /// <param name="nodeView">The node view.</param>
        /// <param name="presenter">The presenter.</param>
        public void UnregisterNodeView(NodeView nodeView, ContentPresenter presenter)
        {
            // Detaches handlers first, then removes the view from each registry only where it is
            // present, so unregistering an unknown view changes no registry.
            Type nodeViewRuntimeType = nodeView.GetType();
            DetachNodeViewEventHandlers(nodeView);

            if (nodeViews.Contains(nodeView))
            {
                nodeViews.Remove(nodeView);
            }

            // nodeView.Node is dereferenced without a check here, so it must be non-null for this
            // call.
            if (elementViewsByKey.ContainsKey(nodeView.Node.Key))
            {
                elementViewsByKey.Remove(nodeView.Node.Key);
            }
            
            if (elementViewsByType.ContainsKey(nodeViewRuntimeType) && elementViewsByType[nodeViewRuntimeType].Contains(nodeView))
            {
                elementViewsByType[nodeViewRuntimeType].Remove(nodeView);
            }
        }


        /// <summary>
        /// Registers a nodeView to be local or external.
        /// </summary>
        /// <param name="nodeView">the nodeView</param>
        /// <param name="presenter">The presenter.</param>
        public void RegisterNodeView(NodeView nodeView, ContentPresenter presenter)
        {
            // Sets the view's back references first. NodeViews gets the view unconditionally, so
            // registering the same view twice lists it twice, while the type map adds it only
            // once.
            nodeView.GraphView = this;
            nodeView.ContentPresenter = presenter;

            // Added before the key and type maps are updated; the creation event further down is
            // the last step.
            NodeViews.Add(nodeView);

            Type nodeViewRuntimeType = nodeView.GetType();
            if (!elementViewsByType.ContainsKey(nodeViewRuntimeType))
            {
                elementViewsByType.Add(nodeViewRuntimeType, new List<ElementView>());
            }
            if(!elementViewsByType[nodeViewRuntimeType].Contains(nodeView))
            {
                elementViewsByType[nodeViewRuntimeType].Add(nodeView);
            }

            // An existing entry for the same key is replaced, so FindElementView returns the most
            // recently registered view for that node.
            if (elementViewsByKey.ContainsKey(nodeView.Node.Key))
            {
                elementViewsByKey.Remove(nodeView.Node.Key);
            }
            // Handlers are attached and NodeViewCreatedEvent published only for views that carry a
            // node.
            if(nodeView.Node != null)
            {
                elementViewsByKey.Add(nodeView.Node.Key, nodeView);
                AttachNodeViewEventHandlers(nodeView);
                // The event carries the graph, the node and the editor's RegisteringElementViews
                // flag.
                RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<NodeViewCreatedEvent>().Publish(
                    new NodeViewCreatedEventArgs(this.GraphVM, nodeView.Node, Editor.RegisteringElementViews));
            }
        }

        /// <summary>
        /// Deregisters a linkView.
        /// </summary>
        /// <param name="linkView">The link view.</param>
        public void UnregisterLinkView(LinkView linkView)
        {
            // Handlers are detached before the view leaves the registries; each removal is skipped
            // when the view or key is not present.
            DetachLinkViewEventHandlers(linkView);

            if (LinkViews.Contains(linkView))
            {
                LinkViews.Remove(linkView);
            }
            // A view without a link has no key entry to remove.
            if (linkView.Link != null && ElementViewsByKey.ContainsKey(linkView.Link.Key))
            {
                ElementViewsByKey.Remove(linkView.Link.Key);
            }

            Type linkViewRuntimeType = linkView.GetType();
            if (elementViewsByType.ContainsKey(linkViewRuntimeType) && elementViewsByType[linkViewRuntimeType].Contains(linkView))
            {
                elementViewsByType[linkViewRuntimeType].Remove(linkView);
            }
        }

        /// <summary>
        /// Registers a linkView.
        /// </summary>
        /// <param name="linkView">the linkView</param>
        /// <param name="presenter">The presenter.</param>
        public void RegisterLinkView(LinkView linkView, ContentPresenter presenter, NodeView sourceNodeView, NodeView targetNodeView)
        {
            // Sets the back references and both end nodes; LinkViews gets the view
            // unconditionally, as NodeViews does in RegisterNodeView.
            linkView.GraphView = this;
            linkView.ContentPresenter = presenter;

            LinkViews.Add(linkView);

            linkView.SourceNode = sourceNodeView;
            linkView.TargetNode = targetNodeView;

            // Unlike nodes, an existing key entry is kept: a second view for an already mapped
            // link key is not mapped, and no LinkViewCreatedEvent is published for it.
            if (linkView.Link !=null && !ElementViewsByKey.ContainsKey(linkView.Link.Key))
            {
                ElementViewsByKey.Add(linkView.Link.Key, linkView);
                RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<LinkViewCreatedEvent>().Publish(
                    new LinkViewCreatedEventArgs(this.GraphVM, linkView.Link));
            }

            Type linkViewRuntimeType = linkView.GetType();
            if (!elementViewsByType.ContainsKey(linkViewRuntimeType))
            {
                elementViewsByType.Add(linkViewRuntimeType, new List<ElementView>());
            }
            if (!elementViewsByType[linkViewRuntimeType].Contains(linkView))
            {
                elementViewsByType[linkViewRuntimeType].Add(linkView);

                // Handlers are attached only when the view first enters its type list, so
                // registering the same link view again does not subscribe twice.
                AttachLinkViewEventHandlers(linkView);
            }
        }

        /// <summary>
        /// Checks only that some view is mapped to the link's key, not that it is this view;
        /// linkView.Link must be non-null.
        /// </summary>
        public bool IsLinkViewRegistered(LinkView linkView)
        {
            return FindElementView(linkView.Link.Key) != null;
        }

        public bool IsNodeViewRegistered(NodeView nodeView)
        {
            return FindElementView(nodeView.Node.Key) != null;
        }

        /// <summary>
        /// Dispatches on the concrete kind; any ElementView that is neither a NodeView nor a
        /// LinkView reports false.
        /// </summary>
        public bool IsElementViewRegistered(ElementView elementView)
        {
            bool registered = false;
            if (elementView is NodeView)
            {
                registered = this.IsNodeViewRegistered(elementView as NodeView);
            }
            else
                if (elementView is LinkView)
                {
                    registered = this.IsLinkViewRegistered(elementView as LinkView);
                }
            return registered;
        }
        /// <summary>
        /// Finds the ElementView for a model element
        /// </summary>
        /// <param name="key">The element key.</param>
        /// <returns></returns>
        public ElementView FindElementView(object key)
        {
            // Returns null for an unknown key instead of throwing.
            ElementView elementView = null;
            if (ElementViewsByKey.ContainsKey(key))
            {
                elementView = ElementViewsByKey[key];
            }
            return elementView;
        }

        /// <summary>
        /// Finds the LinkView for a model link.
        /// </summary>
        /// <param name="key">The link key.</param>
        /// <returns></returns>
        public LinkView FindLinkView(object key)
        {
            // Linear scan over LinkViews returning the first view whose link key Equals the given
            // key, or null; every listed view must have a non-null Link for the scan to work.
            LinkView linkView = null;
            foreach (LinkView activeLinkView in this.LinkViews)
            {
                if (activeLinkView.Link.Key.Equals(key))
                {
                    linkView = activeLinkView;
                    break;
                }
            }

            return linkView;
        }
        #endregion
        
        /// <summary>
        /// Adds the node view to the canvas at a specified position.
        /// </summary>
        /// <param name="nodeView">The node view.</param>
        /// <param name="canvasLeft">The canvas left.</param>
        /// <param name="canvasTop">The canvas top.</param>
        public virtual void DoAddNodeView(NodeView nodeView, double canvasLeft, double canvasTop)
        {
            // Marks the press as being on an element, so the following Select release does not
            // clear focus; then registers the view without a presenter and places it directly on
            // the drawing canvas.
            MouseDownOnElement = true;

            this.RegisterNodeView(nodeView, null);

            this.ElementItemsControlPart.DrawingCanvasPart.Children.Add(nodeView);
            // A negative coordinate means no explicit position: the view's DefaultCanvasLeft or
            // DefaultCanvasTop is applied when it loads. Example: canvasLeft -1 and canvasTop 40
            // set Top now and Left on Loaded.
            if (canvasLeft >= 0)
            {
                Canvas.SetLeft(nodeView, canvasLeft);
            }
            else
            {
                nodeView.Loaded += new RoutedEventHandler(nodeView_LoadedSetCanvasLeft);
            }

            if (canvasTop >= 0)
            {
                Canvas.SetTop(nodeView, canvasTop);
            }
            else
            {
                nodeView.Loaded += new RoutedEventHandler(nodeView_LoadedSetCanvasTop);
            }
            // int.MinValue marks no insertion z-index; any larger value is applied to the view.
            if (nodeView.InsertionZIndex > int.MinValue)
            {
                Canvas.SetZIndex(nodeView, nodeView.InsertionZIndex);
            }
            // The new view becomes both selected and focused, raising both change events.
            this.SelectedElementView = nodeView;
            this.FocusedElementView = nodeView;

            AttachNodeViewEventHandlers(nodeView);
        }

        /// <summary>
        /// Remains subscribed after its first call, so it reapplies DefaultCanvasLeft on each
        /// Loaded of the view.
        /// </summary>
        private void nodeView_LoadedSetCanvasLeft(object sender, RoutedEventArgs e)
        {
            NodeView nodeView = sender as NodeView;
            Canvas.SetLeft(nodeView, nodeView.DefaultCanvasLeft);
        }

        private void nodeView_LoadedSetCanvasTop(object sender, RoutedEventArgs e)
        {
            NodeView nodeView = sender as NodeView;
            Canvas.SetTop(nodeView, nodeView.DefaultCanvasTop);
        }

        /// <summary>
        /// Attach all Event Handlers for a NodeView.
        /// </summary>
        private void AttachNodeViewEventHandlers(NodeView nodeView)
        {
            // Focus handling
            nodeView.MouseDownElement += element_MouseDownElement;
            // Every subscription made here and in AttachLinkViewEventHandlers has a matching
            // removal in the two Detach methods; adding an event on one side needs the other side
            // too.
            nodeView.MouseUpElement += element_MouseUpElement;

            // Node movement/dragging
            nodeView.MoveNode += node_Move;
            nodeView.DropNode += node_Drop;
        }

        /// <summary>
        /// Attach all Event Handlers for a LinkView.
        /// </summary>
        private void AttachLinkViewEventHandlers(LinkView linkView)
        {
            // Focus handling
            linkView.MouseDownElement += element_MouseDownElement;
            linkView.MouseUpElement += element_MouseUpElement;

            // Source/TargetNode movement/dragging
            linkView.MoveSourceEnd += link_MoveSourceEnd;
            linkView.MoveTargetEnd += link_MoveTargetEnd;
            linkView.DropSourceEnd += link_DropSourceEnd;
            linkView.DropTargetEnd +=link_DropTargetEnd;
        }

        /// <summary>
        /// Detaches the node view event handlers.
        /// </summary>
        /// <param name="nodeView">The node view.</param>
        private void DetachNodeViewEventHandlers(NodeView nodeView)
        {
            // Focus handling
            nodeView.MouseDownElement -= element_MouseDownElement;
            nodeView.MouseUpElement -= element_MouseUpElement;

            // Node movement/dragging
            nodeView.MoveNode -= node_Move;
            nodeView.DropNode -= node_Drop;
        }

        /// <summary>
        /// Detaches the link view event handlers.
        /// </summary>
        /// <param name="linkView">The link view.</param>
        private void DetachLinkViewEventHandlers(LinkView linkView)
        {
            // Focus handling
            linkView.MouseDownElement -= element_MouseDownElement;
            linkView.MouseUpElement -= element_MouseUpElement;

            // Source/TargetNode movement/dragging
            linkView.MoveSourceEnd -= link_MoveSourceEnd;
            linkView.MoveTargetEnd -= link_MoveTargetEnd;
            linkView.DropSourceEnd -= link_DropSourceEnd;
            linkView.DropTargetEnd -= link_DropTargetEnd;
        }

        /// <summary>
        /// Removes the node view from the canvas.
        /// </summary>
        /// <param name="nodeView">The node view.</param>
        public virtual void DoDeleteNodeView(NodeView nodeView)
        {
            // Selection and focus are cleared unconditionally, even when another view held them,
            // before the view leaves the registries and the drawing canvas.
            DetachNodeViewEventHandlers(nodeView);

            SelectedElementView = null;
            FocusedElementView = null;

            NodeViews.Remove(nodeView);
            if (nodeView.Node != null && elementViewsByKey.ContainsKey(nodeView.Node.Key))
            {
                elementViewsByKey.Remove(nodeView.Node.Key);
            }
            if (elementViewsByType.ContainsKey(nodeView.GetType()))
            {
                elementViewsByType[nodeView.GetType()].Remove(nodeView);
            }
            this.ElementItemsControlPart.DrawingCanvasPart.Children.Remove(nodeView);
        }

        /// <summary>
        /// Determines whether this instance [can delete node view] the specified nodeView.
        /// </summary>
        /// <param name="nodeView">The nodeView.</param>
        /// <param name="messages">The messages to show in the case the operation fails</param>
        /// <returns>
        /// 	<c>true</c> if this instance can delete node view the specified nodeView; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool CanDeleteNodeView(NodeView nodeView, ref List<string> messages )
        {
            // Base rule checks only membership in NodeViews; messages must be non-null when the
            // view is missing, since the failure text is added to it.
            bool validationResult = true;

            if (!NodeViews.Contains(nodeView))
            {
                validationResult = false;
                messages.Add("NodeView is not part of this GraphView.");
            }

            return validationResult;
        }

        /// <summary>
        /// Determines whether this instance can add the specified nodeView at the specified position.
        /// </summary>
        /// <param name="nodeView">The nodeView.</param>
        /// <param name="canvasLeft">The canvas left.</param>
        /// <param name="canvasTop">The canvas top.</param>
        /// <param name="messages">The messages to show in the case the operation fails</param>
        /// <returns>
        /// 	<c>true</c> if this instance can add the specified nodeView at the specified position; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool CanAddNodeView(NodeView nodeView, double canvasLeft, double canvasTop, ref List<string> messages)
        {
            // Base rule rejects only a view already in NodeViews; the position arguments are left
            // for subclasses to check.
            bool validationResult = true;
            if (NodeViews.Contains(nodeView))
            {
                validationResult = false;
                messages.Add("NodeView is already contained in this GraphView.");
            }

            return validationResult;
        }

        /// <summary>
        /// Determines whether this instance can add the specified linkView to the canvas.
        /// </summary>
        /// <param name="linkView">The linkView.</param>
        /// <param name="sourceView">The source view.</param>
        /// <param name="targetView">The target view.</param>
        /// <param name="messages">The messages to show in the case the operation fails</param>
        /// <returns>
        /// 	<c>true</c> if this instance can add the specified linkView to the canvas; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool CanAddLinkView(LinkView linkView, NodeView sourceView, NodeView targetView, ref List<string> messages)
        {
            // Base rule rejects only a view already in LinkViews; source and target views are left
            // for subclasses to check.
            bool validationResult = true;
            if (LinkViews.Contains(linkView))
            {
                validationResult = false;
                messages.Add("LinkView is already contained in this GraphView.");
            }
            return validationResult;
        }

        /// <summary>
        /// Adds the linkView to the canvas.
        /// </summary>
        /// <param name="linkView">The linkView.</param>
        /// <param name="sourceView">The source view.</param>
        /// <param name="targetView">The target view.</param>
        public virtual void DoAddLinkView(LinkView linkView, NodeView sourceView, NodeView targetView)
        {

            // Requires an entry for the link's runtime type in elementViewsByType, because that
            // list is indexed directly. Unlike RegisterLinkView, this neither sets the link's end
            // nodes nor adds a key entry.
            this.LinkViews.Add(linkView);
            // Connect goes in the elementViewsByType dictionary...
            elementViewsByType[linkView.GetType()].Add(linkView);
            // The link is added straight to the drawing canvas.
            this.ElementItemsControlPart.DrawingCanvasPart.Children.Add(linkView);

            // Focus goes through
            linkView.MouseDownElement += element_MouseDownElement;
            // Subscribes the same handlers as AttachLinkViewEventHandlers, so
            // DetachLinkViewEventHandlers undoes them.
            linkView.MouseUpElement += element_MouseUpElement;

            // Connect methods
            linkView.MoveSourceEnd += link_MoveSourceEnd;
            linkView.MoveTargetEnd += link_MoveTargetEnd;
            linkView.DropSourceEnd +=link_DropSourceEnd;
            linkView.DropTargetEnd += link_DropTargetEnd;

        }

        #region Confinement handling

        /// <summary>
        /// Gets or sets the confinement.
        /// </summary>
        /// <value>The confinement.</value>
        public FrameworkElement Confinement
        {
            get { return confinement; }
            set 
            {
                if (confinement != value)
                {
                    confinement = value;
                }
            }
        }

        /// <summary>
        /// Gets the horizontal scrollbar.
        /// </summary>
        /// <value>The horizontal scrollbar.</value>
        public ScrollBar HorizontalScrollbar
        {
            get { return horizontalScrollbar; }
        }

        /// <summary>
        /// Gets the vertical scrollbar.
        /// </summary>
        /// <value>The vertical scrollbar.</value>
        public ScrollBar VerticalScrollbar
        {
            get { return  verticalScrollbar; }
        }
		#endregion

        #region Creation of node views

        /// <summary>
        /// Gets or sets the draggedLinkViewTargetNode.
        /// </summary>
        /// <value>The draggedLinkViewTargetNode.</value>
        public NodeView DraggedLinkViewTargetNode
        {
            get { return draggedLinkViewTargetNode;  }
            set { draggedLinkViewTargetNode = value;  }
        }

        /// <summary>
        /// Gets or sets the draggedLinkViewSourceNode.
        /// </summary>
        /// <value>The draggedLinkViewSourceNode.</value>
        public NodeView DraggedLinkViewSourceNode
        {
            get { return draggedLinkViewSourceNode;  }
            set { draggedLinkViewSourceNode = value;  }
        }

        /// <summary>
        /// Gets or sets the type of the dragged link.
        /// </summary>
        /// <value>The type of the dragged link.</value>
        public LinkType DraggedLinkType
        {
            get { return draggedLinkType;  }
            set { draggedLinkType = value;  }
        }

        /// <summary>
        /// Gets or sets the dragged link view.
        /// </summary>
        /// <value>The dragged link view.</value>
        public LinkView DraggedLinkView
        {
            get { return draggedLinkView;  }
            set { draggedLinkView = value;  }
        }

        /// <summary>
        /// Starts creation of a linkView.
        /// </summary>
        /// <param name="mouseEventArgs">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        /// <param name="sourceNode">The source node.</param>
        public void StartLinkView(MouseButtonEventArgs mouseEventArgs, NodeView sourceNode)
        {
            // Acts only when the toolbar's current element type is a LinkType; with any other tool
            // selection nothing is created and no drag state is set.
            ElementType creationType = Editor.ToolBarPart.CurrentElementType;
            if (creationType != null && creationType is LinkType)
            {
                LinkType linkType = creationType as LinkType;

                Point mousePoint;

                // The start point is measured in root-canvas coordinates only for a root-canvas
                // link type starting from a drawing-canvas node; every other combination uses
                // drawing-canvas coordinates, and the editor's current drawing host is set to
                // match.
                if (sourceNode.Node.NodeType.TypeDefinition.HostType == DrawingHostType.DrawingCanvas && linkType.TypeDefinition.HostType == DrawingHostType.RootCanvas)
                {
                    mousePoint = mouseEventArgs.GetPosition(Editor.RootCanvasPart);
                    Editor.CurrentDrawingHost = DrawingHostType.RootCanvas;
                }
                else
                {
                    mousePoint = mouseEventArgs.GetPosition(ElementItemsControlPart.DrawingCanvasPart);
                    Editor.CurrentDrawingHost = DrawingHostType.DrawingCanvas;
                }

                // The view type must have a public constructor taking a GraphView and a Point; the
                // point is the pointer position in the coordinates chosen above.
                LinkView tempLink = Activator.CreateInstance(linkType.TypeDefinition.ViewRuntimeType, this, mousePoint) as LinkView;
                // Not hit-testable, so the temporary link does not take mouse events away from the
                // elements beneath it while it is dragged.
                tempLink.IsHitTestVisible = false;
                // The link type's host decides which canvas holds the temporary link; any other
                // host type falls back to the drawing canvas.
                switch (linkType.TypeDefinition.HostType)
                {
                    case DrawingHostType.DrawingCanvas:
                        ElementItemsControlPart.DrawingCanvasPart.Children.Add(tempLink);
                        break;

                    case DrawingHostType.RootCanvas:
                        Editor.RootCanvasPart.Children.Add(tempLink);
                        break;
                    default:
                        ElementItemsControlPart.DrawingCanvasPart.Children.Add(tempLink);
                        break;
                }

                // Unknown layout types fall back to a straight-line layouter.
                switch (linkType.TypeDefinition.CreationLayoutType)
                {
                    case LinkLayoutType.StraightLine:
                        tempLink.Layouter = new StraightLineLinkLayouter();
                        break;
                    case LinkLayoutType.Orthogonal:
                        tempLink.Layouter = new OrthogonalLinkLayouter();
                        break;
                    default:
                        tempLink.Layouter = new StraightLineLinkLayouter();
                        break;
                }
                // These two fields are what mouse move, mouse-up and EndLinkView use to recognise
                // a link drag in progress; DraggedLinkType and DraggingLinkView are not set here.
                this.draggedLinkView = tempLink;
                this.draggedLinkViewSourceNode = sourceNode;
            }
        }

        /// <summary>
        /// Ends creation of a linkView.
        /// </summary>
        /// <param name="endPoint">The end point.</param>
        /// <param name="targetNode">The target node.</param>
        public void EndLinkView(Point endPoint, NodeView targetNode)
        {
            // Requires a drag begun by StartLinkView and a non-null targetNode. Removes the
            // temporary link, publishes CreateLinkEvent with both model nodes and the link type,
            // clears all drag state and switches the tool back to Select.
            this.draggedLinkViewTargetNode = targetNode;
            this.draggedLinkViewSourceNode.IsConnecting = false;
            this.draggedLinkViewTargetNode.IsConnecting = false;
            // On the root canvas the temporary link is removed only while the AddLink tool is
            // still current.
            if (Editor.CurrentDrawingHost == DrawingHostType.DrawingCanvas)
            {
                this.ElementItemsControlPart.DrawingCanvasPart.Children.Remove(this.draggedLinkView);
            }
            else if (Editor.CurrentDrawingHost == DrawingHostType.RootCanvas && Editor.ToolBarPart.CurrentToolType == ToolType.AddLink)
            {
                Editor.RootCanvasPart.Children.Remove(this.draggedLinkView);
            }

            LinkType linkType;


            // the Editor Toolbar state may be reset, so GraphView stores the linkType of the currently draged link
            if (Editor.ToolBarPart.CurrentToolType == ToolType.AddLink)
            {
                linkType = Editor.ToolBarPart.CurrentElementType as LinkType;
            }
            else
            {
                linkType = DraggedLinkType;
            }

            // The request is published before the drag fields are cleared, so the arguments are
            // built from the current source and target nodes.
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<CreateLinkEvent>().Publish(
                new CreateLinkEventArgs(this.draggedLinkViewSourceNode.Node,
                    this.draggedLinkViewTargetNode.Node, linkType));

            // Clears the dragged-link fields and the end nodes' drag flags, which ends the drag
            // for mouse move and mouse-up.
            this.draggedLinkType = null;
            this.draggedLinkView = null;
            this.draggedLinkViewSourceNode.IsSourceNodeOfDraggedLink = false;
            this.draggedLinkViewTargetNode.IsTargetNodeOfDraggedLink = false;
            this.draggedLinkViewSourceNode = null;
            this.draggedLinkViewTargetNode = null;
            this.draggingLinkView = false;
            // The host returns to the drawing canvas so the next link drag starts from the
            // default.
            Editor.CurrentDrawingHost = DrawingHostType.DrawingCanvas;

            // Switching to Select after every completed link means each link needs a fresh choice
            // of the AddLink tool.
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<SetCurrentToolEvent>().Publish(new SetCurrentToolEventArgs(ToolType.Select));
        }

        /// <summary>
        /// Updates the position of the (relative) anchor terminal points of all NodeViews, even on external Root Canvas level.
        /// </summary>
        public void UpdateAllAnchorTerminalPoints()
        {
            foreach (NodeView nodeView in this.NodeViews)
            {
                nodeView.UpdateAnchorTerminalPoints();
            }
        }

        /// <summary>
        /// Updates the position of the (relative) anchor terminal points of the NodeViews on internal Drawing Canvas level.
        /// </summary>
        public void UpdateInternalAnchorTerminalPoints()
        {
            // Same as UpdateAllAnchorTerminalPoints but skips externally hosted nodes; each node
            // must have a Node with a type definition.
            foreach (NodeView nodeView in this.NodeViews)
            {
                if (nodeView.Node.NodeType.TypeDefinition.HostType != DrawingHostType.External)
                {
                    nodeView.UpdateAnchorTerminalPoints();
                }
            }
        }

        /// <summary>
        /// Changes the X coordinate of the (relative) target anchor terminal points of all links.
        /// </summary>
        /// <param name="x">The new X coordinate.</param>
        public void MoveTargetAnchorTerminalPointsX(double x)
        {
            foreach (LinkView linkView in this.LinkViews)
            {
                // Keeps each link's current end Y and replaces only X. Example: x 200 with
                // EndPoint (80, 35) gives the terminal point (200, 35).
                linkView.TargetAnchor.TerminalPoint = new Point(x, linkView.EndPoint.Y);
            }
        }

        #endregion //Creation of node views

        #region Resizing

        internal void InitializeResize(ResizeInfo startInfo)
        {
            // Removes the drawn node's minimum size so it can be dragged out from zero, and marks
            // the press as on an element so the release does not clear focus.
            ResizeStartInfo = startInfo;
            // Remove min width and min height for the node to be created
            ResizeStartInfo.DrawnNodeView.ResizableContainerPart.MinHeight = 0;
            ResizeStartInfo.DrawnNodeView.ResizableContainerPart.MinWidth = 0;
            
            MouseDownOnElement = true;

        }

        internal void FinalizeResize()
        {
            this.ResizeStartInfo = null;
        }

        #endregion

        #region Mouse Event Handling
        public void DrawingCanvasPart_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marks the event handled so it goes no further up the tree, records the press for
            // move handling and routes it by tool.
            e.Handled = true;
            this.isUserActive = true;
            mouseLeftButtonDown = true;
            HandleMouseEvent(e);
        }

        /// <summary>
        /// Shared by a press and by a move in draw mode. Starts drawing a node when a draw-mode
        /// node tool is active and nothing is being drawn; starts a pan with the Pan tool;
        /// otherwise publishes ExecuteCurrentToolEvent with the press point unless a drawing or
        /// animation is in progress.
        /// </summary>
        private void HandleMouseEvent(MouseEventArgs e)
        {
            var toolType = Editor.ToolBarPart.CurrentToolType;

            // The press point is recorded before branching, so every branch and the later tool
            // execution use the same position.
            drawingCanvasMouseDownX = e.GetPosition(this.ElementItemsControlPart.DrawingCanvasPart).X;
            drawingCanvasMouseDownY = e.GetPosition(this.ElementItemsControlPart.DrawingCanvasPart).Y;

            // Requires the current element type to be a NodeType whenever the current node tool is
            // in draw mode, since the cast result is used without a check.
            if (Editor.ToolBarPart.CurrentNodeToolButton != null && Editor.ToolBarPart.CurrentNodeToolButton.NodeCreationMode == NodeCreationMode.Draw && ResizeStartInfo==null )
            {
                NodeType drawnNodeType = Editor.ToolBarPart.CurrentElementType as NodeType;

                // Creation point is the press point shifted by the node type's offsets, e.g. press
                // (120, 80) with offsets (-10, -10) gives (110, 70); a negative coordinate aborts
                // without clearing focus or adding a preview.
                Point nodeCreationPoint = new Point(drawingCanvasMouseDownX + drawnNodeType.TypeDefinition.PositionOffsetX, drawingCanvasMouseDownY + drawnNodeType.TypeDefinition.PositionOffsetY);

                if (nodeCreationPoint.X < 0 || nodeCreationPoint.Y < 0)
                {
                    // Do not draw a node outside the existing canvas
                    return;
                }

                // Publish and handle event Clear Focus
                RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ClearFocusEvent>().Publish(new ClearFocusEventArgs(true));

                // The true argument lets Activator use a non-public parameterless constructor.
                // This preview view is never registered: FinalizeNodeCreation removes it and
                // publishes CreateNodeEvent.
                NodeView drawnNodeView = Activator.CreateInstance(drawnNodeType.TypeDefinition.ViewRuntimeType, true) as NodeView;

                this.ElementItemsControlPart.DrawingCanvasPart.Children.Add(drawnNodeView);
                // Template applied at once so the preview's parts exist before the first move
                // sizes it.
                drawnNodeView.ApplyTemplate();
                Canvas.SetLeft(drawnNodeView, nodeCreationPoint.X);
                Canvas.SetTop(drawnNodeView, nodeCreationPoint.Y);
                Canvas.SetZIndex(drawnNodeView, 10500);

                // Initialize the node view selection state:
                drawnNodeView.SelectionState = SelectionState.SelectedDragged;

                // From here on ResizeStartInfo marks a drawing in progress; the MouseMove
                // subscription below sizes the preview until FinalizeNodeCreation detaches it.
                ResizeStartInfo = new ResizeInfo(drawnNodeView, drawnNodeType, nodeCreationPoint);

                this.ElementItemsControlPart.DrawingCanvasPart.MouseMove += new MouseEventHandler(drawnNodeView_MouseMovedAnywhere);
            }
            else
            {
                if (toolType == ToolType.Pan)
                {
                    // Links are hidden and the link stub collapsed for the whole pan;
                    // ShowLinksEvent on release or on leaving the canvas brings the links back.
                    panning = true;

                    RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<HideLinksEvent>().Publish(new HideLinksEventArgs());
                    if (Editor.LinkViewStub.Visibility == Visibility.Visible)
                    {
                        Editor.LinkViewStub.Visibility = Visibility.Collapsed;
                    }

                    // Requires the scroll viewer part; its offsets and the pointer position at the
                    // press are the reference for every move of this pan.
                    this.startScrollOffsetX = ScrollViewerPart.HorizontalOffset;
                    this.startScrollOffsetY = ScrollViewerPart.VerticalOffset;

                    this.startScrollViewerX = e.GetPosition(ScrollViewerPart).X;
                    this.startScrollViewerY = e.GetPosition(ScrollViewerPart).Y;
                    return;
                }

                // While a drawing or an animation holds ResizeStartInfo, presses do not execute
                // the current tool.
                if (ResizeStartInfo == null)
                {
                    RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ExecuteCurrentToolEvent>().Publish(
                        new ExecuteCurrentToolEventArgs(string.Empty, drawingCanvasMouseDownX, drawingCanvasMouseDownY));
                }
            }
        }

        internal void drawnNodeView_MouseMovedAnywhere(object sender, MouseEventArgs e)
        {
            // Sizes the preview between the creation point and the pointer: the pointer is shifted
            // by the type's offsets minus the resize offset, a non-negative MovePointX or
            // MovePointY pins that coordinate, and the result is clipped to the canvas size at
            // scale 1.
            if (ResizeStartInfo != null)
            {
                double canvasLeft, canvasTop;

                Point currentCanvasPoint = e.GetPosition(ElementItemsControlPart.DrawingCanvasPart);
                canvasLeft = currentCanvasPoint.X;
                canvasTop = e.GetPosition(ElementItemsControlPart.DrawingCanvasPart).Y;

                Point currentPoint = new Point(canvasLeft + ResizeStartInfo.DrawnNodeType.TypeDefinition.PositionOffsetX - ResizeStartInfo.ResizeOffset.X,
                    canvasTop + ResizeStartInfo.DrawnNodeType.TypeDefinition.PositionOffsetY - ResizeStartInfo.ResizeOffset.Y);

                // A negative MovePointX or MovePointY leaves the pointer coordinate free.
                if (ResizeStartInfo.MovePointX >= 0)
                {
                    currentPoint.X = ResizeStartInfo.MovePointX;
                }

                if (ResizeStartInfo.MovePointY >= 0)
                {
                    currentPoint.Y = ResizeStartInfo.MovePointY;
                }

                Point containerSize = new Point(ElementItemsControlPart.CanvasWidthAtScale1, ElementItemsControlPart.CanvasHeightAtScale1);

                // Example: creation point (110, 70) and pointer (60, 150) give left 60, top 70,
                // width 50, height 80, so dragging up or left of the start still yields a positive
                // size.
                Rect nodeRect = CalculateNodeRect(ResizeStartInfo.NodeCreationPoint, currentPoint, containerSize);

                // Positions the presenter when the view has one, otherwise the view itself,
                // matching how node_Move places nodes.
                if (ResizeStartInfo.DrawnNodeView.ContentPresenter != null)
                {
                    Canvas.SetTop(ResizeStartInfo.DrawnNodeView.ContentPresenter, nodeRect.Y);
                    Canvas.SetLeft(ResizeStartInfo.DrawnNodeView.ContentPresenter, nodeRect.X);
                }
                else
                {
                    Canvas.SetTop(ResizeStartInfo.DrawnNodeView, nodeRect.Y);
                    Canvas.SetLeft(ResizeStartInfo.DrawnNodeView, nodeRect.X);
                }
                // Size goes on the resizable container, not on the view, so the view's template
                // decides how the content follows.
                ResizeStartInfo.DrawnNodeView.ResizableContainerPart.Width = nodeRect.Width;
                ResizeStartInfo.DrawnNodeView.ResizableContainerPart.Height = nodeRect.Height;
            }
        }

        private Rect CalculateNodeRect(Point p1, Point p2, Point containerSize)
        {
            // Normalises two corners into a rectangle and intersects it with the container; if the
            // two do not overlap, Intersect turns the result into Rect.Empty.
            double left, top;
            left = Math.Min(p1.X, p2.X);
            top = Math.Min(p1.Y, p2.Y);
            double right = Math.Max(p1.X, p2.X);
            double bottom = Math.Max(p1.Y, p2.Y);
            Rect result = new Rect(left, top, right - left, bottom - top);
            // Example: container (500, 400) and rectangle (450, 350, 100, 100) are clipped to
            // (450, 350, 50, 50).
            result.Intersect(new Rect(0, 0, containerSize.X, containerSize.Y));

            return result;
        }

        public void DrawingCanvasPart_MouseMove(object sender, MouseEventArgs e)
        {
            // With the left button held in draw mode and no drawing in progress, a move is handled
            // like a new press, so a failed draw start is retried as the mouse moves.
            if (ResizeStartInfo == null && mouseLeftButtonDown && Editor.ToolBarPart.CurrentNodeToolButton != null && Editor.ToolBarPart.CurrentNodeToolButton.NodeCreationMode == NodeCreationMode.Draw)
            {
                HandleMouseEvent(e);
            }
            else
            {
                // Outside the draw-mode case a move either reshapes the temporary link (AddLink on
                // the drawing canvas) or scrolls (Pan while panning); other tools ignore moves
                // here.
                var toolType = Editor.ToolBarPart.CurrentToolType;

                // When dragging new link view, modifies its layout:
                if (toolType == ToolType.AddLink && Editor.CurrentDrawingHost == DrawingHostType.DrawingCanvas)
                {
                    if (this.draggedLinkView != null)
                    {
                        Point currentPoint = e.GetPosition(ElementItemsControlPart.DrawingCanvasPart);

                        // The layouter redraws the whole link from its initial start point to the
                        // pointer on every move.
                        draggedLinkView.Layouter.Layout(draggedLinkView, draggedLinkView.InitialStartPoint, currentPoint);
                    }
                }
                else if (toolType == ToolType.Pan && panning)
                {
                    bool offsetChanged = false;
                    Point newPosition = e.GetPosition(ScrollViewerPart);
                    double newScrollViewerX = newPosition.X;
                    double newScrollViewerY = e.GetPosition(ScrollViewerPart).Y;
                    // Offsets move opposite to the pointer and are clamped to [0, scrollable
                    // size]. Example: start offset 300, pointer 120 to the right and scrollable
                    // width 1000 give 180; a move of 400 gives -100, clamped to 0.
                    double scrollViewerDeltaX = newScrollViewerX - startScrollViewerX;
                    double scrollViewerDeltaY = newScrollViewerY - startScrollViewerY;

                    double scrollOffsetX = Math.Min((startScrollOffsetX - scrollViewerDeltaX), ScrollViewerPart.ScrollableWidth);
                    double scrollOffsetY = Math.Min((startScrollOffsetY - scrollViewerDeltaY), ScrollViewerPart.ScrollableHeight);

                    scrollOffsetX = Math.Max(scrollOffsetX, 0);
                    scrollOffsetY = Math.Max(scrollOffsetY, 0);

                    // Scrolls only when an offset actually changes, and anchor points are
                    // recomputed only then.
                    if (ScrollViewerPart.HorizontalOffset != scrollOffsetX)
                    {
                        ScrollViewerPart.ScrollToHorizontalOffset(scrollOffsetX);
                        offsetChanged = true;
                    }
                    if (ScrollViewerPart.VerticalOffset != scrollOffsetY)
                    {
                        ScrollViewerPart.ScrollToVerticalOffset(scrollOffsetY);
                        offsetChanged = true;
                    }

                    if (offsetChanged) UpdateInternalAnchorTerminalPoints();
                }
            }
        }

        public void OnRootCanvasPart_MouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // A release over the root canvas also finishes an in-progress drawn node, so a drag
            // that ends outside the drawing canvas still produces a creation request.
            if (ResizeStartInfo != null)
            {
                FinalizeNodeCreation();
            }
        }

        public void DrawingCanvasPart_MouseLeave(object sender, MouseEventArgs e)
        {
            if (Editor.ToolBarPart.CurrentToolType == ToolType.Pan && panning)
            {
                // Do the same as when mouse is released, otherwise the pan operation 
                // will stop when leaving the canvas and there is no way to restart it.
                this.panning = false;
                RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ShowLinksEvent>().Publish(new ShowLinksEventArgs());

                // Queued so the anchors and the link stub are refreshed after the pan has ended
                // and this handler has returned.
                this.Dispatcher.BeginInvoke(delegate()
                {
                    UpdateInternalAnchorTerminalPoints();
                    Editor.RefreshLinkViewStub();
                    Editor.RepositionLinkViewStub();
                });
            }
        }

        public void DrawingCanvasPart_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Cleared first so move events after this release no longer retry starting a drawn
            // node.
            this.mouseLeftButtonDown = false;

            Point mouseReleasedPoint = e.GetPosition(ElementItemsControlPart.DrawingCanvasPart);
            double mouseReleasedPointX = mouseReleasedPoint.X;
            double mouseReleasedPointY = e.GetPosition(ElementItemsControlPart.DrawingCanvasPart).Y;

            var toolType = Editor.ToolBarPart.CurrentToolType;

            // With Select, a false flag means the press hit no element, no new node and no resize,
            // so the click was on empty canvas and all focus is cleared.
            if (toolType == ToolType.Select && MouseDownOnElement == false)
            {
                this.Focus();
                // used to clear all focus, when clicking on empty canvas.
                RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ClearFocusEvent>().Publish(new ClearFocusEventArgs(true));
                return;
            }

            if (toolType == ToolType.AddLink && Editor.CurrentDrawingHost == DrawingHostType.DrawingCanvas)
            {
                // A temporary link still present at release means EndLinkView did not run for this
                // drag, so the drop missed every node; the link is discarded without
                // CreateLinkEvent and the tool returns to Select.
                if (this.draggedLinkView != null && this.DraggedLinkViewTargetNode == null)
                {
                    ElementItemsControlPart.DrawingCanvasPart.Children.Remove(this.draggedLinkView);

                    this.draggedLinkViewSourceNode.IsConnecting = false;
                    this.draggedLinkView = null;
                    this.draggedLinkViewSourceNode = null;

                    RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<SetCurrentToolEvent>().Publish(new SetCurrentToolEventArgs(ToolType.Select));
                }
            }
            else if (toolType == ToolType.ZoomIn)
            {
                // Zooming needs the scale transform part and an enabled tool button; the release
                // point is the zoom centre.
                if (ElementItemsControlPart.ScaleTransformPart != null && Editor.ToolBarPart.ZoomInToolButton.IsEnabled)
                {
                    MouseDownOnElement = true;
                    RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ZoomEvent>().Publish(new ZoomEventArgs(ZoomType.ZoomIn, new Point(mouseReleasedPointX, mouseReleasedPointY)));
                }
            }
            else if (toolType == ToolType.ZoomOut)
            {
                if (ElementItemsControlPart.ScaleTransformPart != null && Editor.ToolBarPart.ZoomOutToolButton.IsEnabled)
                {
                    MouseDownOnElement = true;
                    RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ZoomEvent>().Publish(new ZoomEventArgs(ZoomType.ZoomOut, new Point(mouseReleasedPointX, mouseReleasedPointY)));
                }
            }
            else
            {
                if (toolType == ToolType.Pan)
                {
                    // Ends the pan, shows the links again and queues the anchor and link-stub
                    // refresh for after this handler.
                    panning = false;
                    RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<ShowLinksEvent>().Publish(new ShowLinksEventArgs());

                    this.Dispatcher.BeginInvoke(delegate()
                    {
                        UpdateInternalAnchorTerminalPoints();
                        Editor.RepositionLinkViewStub();
                        Editor.RefreshLinkViewStub();
                    });
                    return;
                }

                // Any other tool finishes a node drawing in progress.
                if (ResizeStartInfo != null)
                {
                    FinalizeNodeCreation();
                }
            }
        }

        private void FinalizeNodeCreation()
        {
            // Turns the preview into a creation request: detaches the sizing handler, removes the
            // preview, reads its final position and size, and publishes CreateNodeEvent with no
            // animation, using the same point as position and creation origin. This class creates
            // no node itself.
            if (ResizeStartInfo != null)
            {
                if (ResizeStartInfo.DrawnNodeView != null)
                {
                    // Removal with a new delegate works because delegates to the same method on
                    // the same instance compare equal.
                    this.ElementItemsControlPart.DrawingCanvasPart.MouseMove -= new MouseEventHandler(drawnNodeView_MouseMovedAnywhere);

                    this.ElementItemsControlPart.DrawingCanvasPart.Children.Remove(ResizeStartInfo.DrawnNodeView);

                    // Read from the preview view itself, which the sizing handler positions
                    // directly when the view has no presenter.
                    double canvasLeft = Canvas.GetLeft(ResizeStartInfo.DrawnNodeView);
                    double canvasTop = Canvas.GetTop(ResizeStartInfo.DrawnNodeView);
                    double width = ResizeStartInfo.DrawnNodeView.ResizableContainerPart.Width;
                    double height = ResizeStartInfo.DrawnNodeView.ResizableContainerPart.Height;

                    // Work with node
                    CreateNodeEventArgs createNodeEventArgs = new CreateNodeEventArgs(this.GraphVM, ResizeStartInfo.DrawnNodeType,
                        canvasLeft, canvasTop, width, height, canvasLeft, canvasTop, 
                        Editor.ToolBarPart.CurrentNodeToolButton.NodeCreationMode, 
                        NodeCreationAnimationType.None);

                    RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<CreateNodeEvent>().Publish(createNodeEventArgs);

                    // Clearing ResizeStartInfo lets the next press start a new drawing and lets
                    // presses execute tools again.
                    this.ResizeStartInfo = null;
                }
            }
        }

        public void OnRunNodeCreationAnimation(CreateNodeEventArgs e)
        {
            // The aggregator delivers the request to every graph view; only the view whose GraphVM
            // is the target reacts.
            if (e.TargetGraphVM == this.GraphVM)
            {
                // Parked here so the completion handler can republish the same arguments once the
                // animation has run.
                this.pendingCreateNodeEventArgs = e;

                // With no animation requested, completion runs at once and the arguments are
                // republished without a preview.
                if (e.CreationAnimation == NodeCreationAnimationType.None)
                {
                    this.nodeCreationStoryboard_Completed(this, null);
                    return;
                }

                // Same kind of throwaway preview as in HandleMouseEvent, created through a
                // possibly non-public parameterless constructor.
                NodeView drawnNodeView = Activator.CreateInstance(e.NodeType.TypeDefinition.ViewRuntimeType, true) as NodeView;

                this.ElementItemsControlPart.DrawingCanvasPart.Children.Add(drawnNodeView);
                drawnNodeView.ApplyTemplate();

                // Initialize the node view selection state:
                drawnNodeView.SelectionState = SelectionState.SelectedDragged;

                // Setting ResizeStartInfo blocks new drawings during the animation and hands the
                // completion handler the preview to remove.
                ResizeStartInfo = new ResizeInfo(drawnNodeView, e.NodeType, e.CreationOrigin);

                // A null storyboard, returned for animation types without a case, also completes
                // immediately.
                Storyboard nodeCreationStoryboard = this.CreateNodeCreationStoryboard(e, drawnNodeView);
                if (nodeCreationStoryboard != null)
                {
                    nodeCreationStoryboard.Completed += new EventHandler(nodeCreationStoryboard_Completed);
                    nodeCreationStoryboard.Begin();
                }
                else
                {
                    nodeCreationStoryboard_Completed(this, null);
                }
            }
        }

        private Storyboard CreateNodeCreationStoryboard(CreateNodeEventArgs e, NodeView nodeView)
        {
            // Builds a 200 ms cubic ease-out storyboard animating the view's Canvas.Left and
            // Canvas.Top and its resizable container's Width and Height; the animation type picks
            // the start values, and the end is always the requested rectangle.
            Duration animationDuration = new Duration(TimeSpan.FromMilliseconds(200));

            Storyboard nodeCreationStoryboard = new Storyboard();
            nodeCreationStoryboard.Duration = animationDuration;

            CubicEase ease = new CubicEase();
            ease.EasingMode = EasingMode.EaseOut;

            DoubleAnimation nodeCreationCanvasLeftAnimation = new DoubleAnimation();
            nodeCreationCanvasLeftAnimation.Duration = animationDuration;
            nodeCreationCanvasLeftAnimation.BeginTime = new TimeSpan(0);
            nodeCreationCanvasLeftAnimation.EasingFunction = ease;
            Storyboard.SetTarget(nodeCreationCanvasLeftAnimation, nodeView);
            Storyboard.SetTargetProperty(nodeCreationCanvasLeftAnimation, new PropertyPath("(Canvas.Left)"));

            DoubleAnimation nodeCreationCanvasTopAnimation = new DoubleAnimation();
            nodeCreationCanvasTopAnimation.Duration = animationDuration;
            nodeCreationCanvasTopAnimation.BeginTime = new TimeSpan(0);
            nodeCreationCanvasTopAnimation.EasingFunction = ease;
            Storyboard.SetTarget(nodeCreationCanvasTopAnimation, nodeView);
            Storyboard.SetTargetProperty(nodeCreationCanvasTopAnimation, new PropertyPath("(Canvas.Top)"));
 
            DoubleAnimation nodeCreationWidthAnimation = new DoubleAnimation();
            nodeCreationWidthAnimation.Duration = animationDuration;
            nodeCreationWidthAnimation.BeginTime = new TimeSpan(0);
            nodeCreationWidthAnimation.EasingFunction = ease;
            Storyboard.SetTarget(nodeCreationWidthAnimation, nodeView.ResizableContainerPart);
            Storyboard.SetTargetProperty(nodeCreationWidthAnimation, new PropertyPath("Width"));

            DoubleAnimation nodeCreationHeightAnimation = new DoubleAnimation();
            nodeCreationHeightAnimation.Duration = animationDuration;
            nodeCreationHeightAnimation.BeginTime = new TimeSpan(0);
            nodeCreationHeightAnimation.EasingFunction = ease;
            Storyboard.SetTarget(nodeCreationHeightAnimation, nodeView.ResizableContainerPart);
            Storyboard.SetTargetProperty(nodeCreationHeightAnimation, new PropertyPath("Height"));

            // Centre of the target rectangle. Example: left 100 and width 60 give x 130, so
            // InflateFromCenter starts at the centre and grows outward to the full rectangle.
            double x = e.CanvasLeft + e.Width / 2;
            double y = e.CanvasTop + e.Height / 2;

            switch (e.CreationAnimation)
            {
                case NodeCreationAnimationType.InflateFromCenter:
                    {
                        nodeCreationCanvasLeftAnimation.From = x;
                        nodeCreationCanvasLeftAnimation.To = e.CanvasLeft;
                        nodeCreationStoryboard.Children.Add(nodeCreationCanvasLeftAnimation);

                        nodeCreationCanvasTopAnimation.From = y;
                        nodeCreationCanvasTopAnimation.To = e.CanvasTop;
                        nodeCreationStoryboard.Children.Add(nodeCreationCanvasTopAnimation);

                        nodeCreationWidthAnimation.From = 0;
                        nodeCreationWidthAnimation.To = e.Width;
                        nodeCreationStoryboard.Children.Add(nodeCreationWidthAnimation);

                        nodeCreationHeightAnimation.From = 0;
                        nodeCreationHeightAnimation.To = e.Height;
                        nodeCreationStoryboard.Children.Add(nodeCreationHeightAnimation);
                        break;
                    }

                // Starts the top-left corner at the creation origin, so the node appears to grow
                // out of the point where creation was requested.
                case NodeCreationAnimationType.InflateFromOrigin:
                    {
                        nodeCreationCanvasLeftAnimation.From = e.CreationOrigin.X;
                        nodeCreationCanvasLeftAnimation.To = e.CanvasLeft;
                        nodeCreationStoryboard.Children.Add(nodeCreationCanvasLeftAnimation);

                        nodeCreationCanvasTopAnimation.From = e.CreationOrigin.Y;
                        nodeCreationCanvasTopAnimation.To = e.CanvasTop;
                        nodeCreationStoryboard.Children.Add(nodeCreationCanvasTopAnimation);

                        nodeCreationWidthAnimation.From = 0;
                        nodeCreationWidthAnimation.To = e.Width;
                        nodeCreationStoryboard.Children.Add(nodeCreationWidthAnimation);

                        nodeCreationHeightAnimation.From = 0;
                        nodeCreationHeightAnimation.To = e.Height;
                        nodeCreationStoryboard.Children.Add(nodeCreationHeightAnimation);
                        break;
                    }
                // Position stays fixed at the target; only the size grows from zero.
                case NodeCreationAnimationType.ExpandFromTopLeft:
                    {
                        nodeCreationCanvasLeftAnimation.From = e.CanvasLeft;
                        nodeCreationCanvasLeftAnimation.To = e.CanvasLeft;
                        nodeCreationStoryboard.Children.Add(nodeCreationCanvasLeftAnimation);

                        nodeCreationCanvasTopAnimation.From = e.CanvasTop;
                        nodeCreationCanvasTopAnimation.To = e.CanvasTop;
                        nodeCreationStoryboard.Children.Add(nodeCreationCanvasTopAnimation);

                        nodeCreationWidthAnimation.From = 0;
                        nodeCreationWidthAnimation.To = e.Width;
                        nodeCreationStoryboard.Children.Add(nodeCreationWidthAnimation);

                        nodeCreationHeightAnimation.From = 0;
                        nodeCreationHeightAnimation.To = e.Height;
                        nodeCreationStoryboard.Children.Add(nodeCreationHeightAnimation);
                        break;
                    }
                // Any other animation type, None included, returns null so the caller completes
                // without animating.
                default:
                    nodeCreationStoryboard = null;
                    break;
            }

            return nodeCreationStoryboard;
        }

        private void nodeCreationStoryboard_Completed(object sender, EventArgs e)
        {
            // Used both as the storyboard's Completed handler and called directly; removes the
            // preview if it is still on the canvas and clears ResizeStartInfo.
            if (this.ElementItemsControlPart.DrawingCanvasPart.Children.Contains(this.ResizeStartInfo.DrawnNodeView))
            {
                this.ElementItemsControlPart.DrawingCanvasPart.Children.Remove(this.ResizeStartInfo.DrawnNodeView);
            }
            this.ResizeStartInfo = null;
			
            // The pending arguments are republished unchanged, then cleared so a later completion
            // does not reuse them.
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<NodeCreationAnimationCompleted>().Publish(pendingCreateNodeEventArgs);
            pendingCreateNodeEventArgs = null;
        }

        public void OnRunNodeCreationCancelledAnimation(NodeCreationFailedEventArgs e)
        {
            // Only the view whose graph is the target shows the bubble.
            if (e.TargetGraphVM == this.GraphVM)
            {
                string message = "Node creation was cancelled!";
                // The first message wins; without messages a fixed fallback text is shown.
                if (e.Messages.Count > 0)
                {
                    message = e.Messages[0];
                }

                // first, clean up old created views:
                if (nodeCreationCancelledBubble != null && this.ElementItemsControlPart.DrawingCanvasPart.Children.Contains(this.nodeCreationCancelledBubble))
                {
                    this.ElementItemsControlPart.DrawingCanvasPart.Children.Remove(this.nodeCreationCancelledBubble);
                }

                // A new bubble is created for each cancellation rather than reusing the old one.
                this.nodeCreationCancelledBubble = new BubbleControl();

                this.nodeCreationCancelledBubble.Text = message;
                this.nodeCreationCancelledBubble.Width = 100;
                this.nodeCreationCancelledBubble.Height = 100;
                this.nodeCreationCancelledBubble.TextMaxWidth = 100;
                this.nodeCreationCancelledBubble.TextMaxHeight = 100;

                this.ElementItemsControlPart.DrawingCanvasPart.Children.Add(this.nodeCreationCancelledBubble);

                this.nodeCreationCancelledBubble.ApplyTemplate();

                // Centres the 100 x 100 bubble on the creation origin by offsetting half its size.
                // Example: origin (300, 200) puts its corner at (250, 150).
                Canvas.SetLeft(this.nodeCreationCancelledBubble, e.CreationOrigin.X - 50);
                Canvas.SetTop(this.nodeCreationCancelledBubble, e.CreationOrigin.Y - 50);
                Canvas.SetZIndex(this.nodeCreationCancelledBubble, 11000);

                this.nodeCreationCancelledBubble.IsExpanded = true;
            }
        }
        #endregion

        #region Event handling of ElementView events

        /// <summary>
        /// Called when the node was touched.
        /// </summary>
        /// <param name="elementView">The element view.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        private void element_MouseDownElement(ElementView elementView, MouseButtonEventArgs e)
        {
            // Records that the press hit an element, which keeps the next Select release on the
            // drawing canvas from clearing focus.
            this.MouseDownOnElement = true;
        }

        /// <summary>
        /// Called when the node was released.
        /// </summary>
        /// <param name="elementView">The element view.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        private void element_MouseUpElement(ElementView elementView, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Handles the MouseMove event of the node control.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="e"></param>
        protected virtual void node_Move(NodeView node, MoveEventArgs e)
        {
            // Two modes depend on Confinement: with the root canvas or none, the node is moved
            // onto the root canvas on the first move and then follows the raw delta; otherwise it
            // stays on its canvas and is clamped to the confinement.
            if (node != null)
            {
                // Converts the mouse delta into unscaled canvas units and rounds it. Example:
                // delta 45 at scale 1.5 adds 30 to the start position.
                double currentCanvasLeft = e.StartCanvasLeft + Math.Round(e.MouseDeltaX / CanvasScaleTransform.ScaleX);
                double currentCanvasTop = e.StartCanvasTop + Math.Round(e.MouseDeltaY / CanvasScaleTransform.ScaleY);

                if (this.Confinement == Editor.RootCanvasPart || this.Confinement == null)
                {
                    // We must handle the move from root canvas:
                    if(node.HostCanvas == this.ElementItemsControlPart.DrawingCanvasPart)
                    {
                        // start drag
                        Point parentPosition = Editor.GetRootCanvasPosition(node);
                        // Start positions are captured only while the node is still on the drawing
                        // canvas, that is on the first move of a drag; later moves reuse them.
                        this.rootStartCanvasLeft = parentPosition.X;
                        this.rootStartCanvasTop = parentPosition.Y;
                        this.dragStartCanvasLeft = e.StartCanvasLeft;
                        this.dragStartCanvasTop = e.StartCanvasTop;

                        // Removed from the drawing canvas before being added to the root canvas,
                        // since an element can have only one parent.
                        ElementItemsControlPart.DrawingCanvasPart.Children.Remove(node);

                        // The node's own scale transform takes over the canvas zoom, so it keeps
                        // its on-screen size outside the scaled canvas.
                        node.NodeScaleTransform.ScaleX = CanvasScaleTransform.ScaleX;
                        node.NodeScaleTransform.ScaleY = CanvasScaleTransform.ScaleY;

                        Editor.RootCanvasPart.Children.Add(node);
                    }

                    // The Root Canvas position has no scale, so there is no need to use it.
                    currentCanvasLeft = rootStartCanvasLeft + e.MouseDeltaX;
                    currentCanvasTop = rootStartCanvasTop + e.MouseDeltaY;
                }
                else
                {
                    #region Dragging from ScrollViewer level

                    // We must use proper MaxX and MaxY values, checking which node is dragged:

                    double canvasLeftMaximum = 0;
                    // Minimums stay 0 for the drawing canvas and come from the confinement's
                    // position otherwise.
                    double canvasTopMaximum = 0;
                    double canvasLeftMinimum = 0;
                    double canvasTopMinimum = 0;

                    // Canvas containing the Node
                    if (this.Confinement == ElementItemsControlPart.DrawingCanvasPart)
                    {
                        // The canvas size is divided by the zoom to get unscaled units, minus the
                        // node's size. Example: canvas width 1500 at scale 1.5 and node width 100
                        // give a maximum left of 900.
                        canvasLeftMaximum = Math.Round(ElementItemsControlPart.DrawingCanvasPart.ActualWidth / CanvasScaleTransform.ScaleX) - node.ActualWidth;
                        canvasTopMaximum = Math.Round(ElementItemsControlPart.DrawingCanvasPart.ActualHeight / CanvasScaleTransform.ScaleY) - node.ActualHeight;
                    }
                    else
                    {
                        // Any other confinement is treated as an element on a canvas: its
                        // Canvas.Left and Canvas.Top plus its actual size bound the node.
                        canvasLeftMaximum = Canvas.GetLeft(Confinement) + Confinement.ActualWidth - node.ActualWidth;
                        canvasTopMaximum = Canvas.GetTop(Confinement) + Confinement.ActualHeight - node.ActualHeight;
                        canvasLeftMinimum = Canvas.GetLeft(Confinement);
                        canvasTopMinimum = Canvas.GetTop(Confinement);
                    }

                    // The minimum is applied after the maximum, so when the node is larger than
                    // the space, the minimum wins.
                    currentCanvasLeft = Math.Min(canvasLeftMaximum, currentCanvasLeft);
                    currentCanvasLeft = Math.Max(canvasLeftMinimum, currentCanvasLeft);

                    currentCanvasTop = Math.Min(canvasTopMaximum, currentCanvasTop);
                    currentCanvasTop = Math.Max(canvasTopMinimum, currentCanvasTop);

                    #endregion
                }
                
                // The position is set on the ContentPresenter, or on the node itself when it has
                // no presenter.
                if (node.ContentPresenter != null)
                {
                    // The position goes on the presenter when the node has one, otherwise on the
                    // node itself.
                    Canvas.SetLeft(node.ContentPresenter, currentCanvasLeft);
                    Canvas.SetTop(node.ContentPresenter, currentCanvasTop);
                }
                else
                {
                    Canvas.SetLeft(node, currentCanvasLeft);
                    Canvas.SetTop(node, currentCanvasTop);
                }
            }
        }
      
        /// <summary>
        /// Determines whether this instance [can drop node] the specified node.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="canvasLeft">The canvas left.</param>
        /// <param name="canvasTop">The canvas top.</param>
        /// <returns>
        /// 	<c>true</c> if this instance [can drop node] the specified node; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool CanDropNode(NodeView node, double canvasLeft, double canvasTop)
        {
            // A drop is valid only when the node's top-left lies within [0, canvas size minus node
            // size] on both axes, using actual sizes without zoom conversion. Example: canvas
            // width 800 and node width 100 accept left 700 but not 701.
            bool validDrop = false;

            double canvasLeftMinimum = 0;
            double canvasTopMinimum = 0;
            
            double canvasLeftMaximum = ElementItemsControlPart.DrawingCanvasPart.ActualWidth - node.ActualWidth;
            double canvasTopMaximum = ElementItemsControlPart.DrawingCanvasPart.ActualHeight - node.ActualHeight;
            
            validDrop = 
                canvasLeft >= canvasLeftMinimum && canvasTop >= canvasTopMinimum && 
                canvasLeft <= canvasLeftMaximum && canvasTop <= canvasTopMaximum;
            return validDrop;
        }

        /// <summary>
        /// Determines whether this instance can drop [the] link [source end].
        /// </summary>
        /// <param name="link">The link.</param>
        /// <param name="canvasLeft">The canvas left.</param>
        /// <param name="canvasTop">The canvas top.</param>
        /// <returns>
        /// 	<c>true</c> if this instance can drop [the] node; otherwise, <c>false</c>.
        /// </returns>
        private bool CanDropLinkSourceEnd(LinkView link, double canvasLeft, double canvasTop)
        {
            // Accepts every position.
            return true;
    	}

        /// <summary>
        /// Determines whether this instance can drop [the] link [target end].
        /// </summary>
        /// <param name="link">The link.</param>
        /// <param name="canvasLeft">The canvas left.</param>
        /// <param name="canvasTop">The canvas top.</param>
        /// <returns>
        /// 	<c>true</c> if this instance can drop [the] node; otherwise, <c>false</c>.
        /// </returns>
        private bool CanDropLinkTargetEnd(LinkView link, double canvasLeft, double canvasTop)
        {
            return true;
    	}

        /// <summary>
        /// Called when the node view is dropped.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="e">The <see cref="RalviVik.Silverlight.GraphicalEditing.DropEventArgs"/> instance containing the event data.</param>
        protected virtual void node_Drop(NodeView node, DropEventArgs e)
        {
            // Acts only on nodes that a root-mode drag moved onto the root canvas; the node's
            // position is converted into graph-view coordinates before the drop is checked.
            if (node != null && node.HostCanvas == Editor.RootCanvasPart)
            {
                Point graphViewPosition = Editor.GetGraphViewPosition(node, this);
                double graphViewLeft = graphViewPosition.X;
                double graphViewTop = graphViewPosition.Y;
                if (CanDropNode(node, graphViewLeft, graphViewTop))
                {
                    // A valid drop moves the node back into the drawing canvas at the converted
                    // position.
                    Editor.RootCanvasPart.Children.Remove(node);

                    Canvas.SetLeft(node, graphViewLeft);
                    Canvas.SetTop(node, graphViewTop);

                    // Scale returns to 1 because the node is inside the zoomed canvas again.
                    node.NodeScaleTransform.ScaleX = 1.0;
                    node.NodeScaleTransform.ScaleY = 1.0;

                    ElementItemsControlPart.DrawingCanvasPart.Children.Add(node);
                    // Reapplies the selected-dragged visual state without transitions after the
                    // change of parent.
                    VisualStateManager.GoToState(node, "SelectedDragged", false);
                }
                else
                {
                    // An invalid drop puts the node back on the drawing canvas at its start
                    // position.
                    Editor.RootCanvasPart.Children.Remove(node);

                    // An invalid drop restores the start position recorded in node_Move before the
                    // message is shown.
                    Canvas.SetLeft(node, dragStartCanvasLeft);
                    Canvas.SetTop(node, dragStartCanvasTop);
                    node.NodeScaleTransform.ScaleX = 1.0;
                    node.NodeScaleTransform.ScaleY = 1.0;
                    ElementItemsControlPart.DrawingCanvasPart.Children.Add(node);

                    MessageBox.Show("Node cannot be dropped here!");
                }
            }
        }

        /// <summary>
        /// Handles the resize of a node.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="e">The <see cref="RalviVik.Silverlight.GraphicalEditing.ResizeEventArgs"/> instance containing the event data.</param>
        protected virtual void node_Resize(NodeView node, ResizeEventArgs e)
        {
            // Computes a new size from the start size and the rounded, zoom-corrected delta for
            // the dragged handle: north and west handles grow as the pointer moves up or left and
            // also move that edge, south and east handles grow as it moves down or right.
            if (node != null && node.ResizableContainerPart != null)
            {
                this.mouseDownOnElement = true;

                // Example: start left 200 and delta -30 at scale 1.5 give a new left of 180.
                double currentCanvasLeft = e.StartCanvasLeft + Math.Round(e.MouseDeltaX / CanvasScaleTransform.ScaleX);
                double currentCanvasTop = e.StartCanvasTop + Math.Round(e.MouseDeltaY / CanvasScaleTransform.ScaleY);

                double width = 0;
                double height = 0;

                double maxCanvasWidth = 0;
                double maxCanvasHeight = 0;

                double canvasLeftOffset = 0;
                double canvasTopOffset = 0;

                // maxRight is the largest top that still leaves MinHeight, and maxBottom the
                // largest left that still leaves MinWidth; they cap the moving edge further down.
                // Example: start top 100, height 80 and min height 20 give maxRight 160.
                double maxRight = e.StartCanvasTop + e.StartHeight - node.ResizableContainerPart.MinHeight;
                double maxBottom = e.StartCanvasLeft + e.StartWidth - node.ResizableContainerPart.MinWidth;

                // In root mode the size follows the pointer with no border limits; only the
                // minimum size applies later.
                if (this.Confinement == Editor.RootCanvasPart || this.Confinement == null)
                {
                    #region Dragging from root level

                    if (e.Direction == ResizeDirection.NorthWest || e.Direction == ResizeDirection.North || e.Direction == ResizeDirection.NorthEast)
                    {
                        height = e.StartHeight - Math.Round(e.MouseDeltaY / CanvasScaleTransform.ScaleY);
                    }
                    else if (e.Direction == ResizeDirection.SouthWest || e.Direction == ResizeDirection.South || e.Direction == ResizeDirection.SouthEast)
                    {
                        height = e.StartHeight + Math.Round(e.MouseDeltaY / CanvasScaleTransform.ScaleY);
                    }

                    if (e.Direction == ResizeDirection.NorthWest || e.Direction == ResizeDirection.West || e.Direction == ResizeDirection.SouthWest)
                    {
                        width = e.StartWidth - Math.Round(e.MouseDeltaX / CanvasScaleTransform.ScaleX);
                    }
                    else if (e.Direction == ResizeDirection.NorthEast || e.Direction == ResizeDirection.East || e.Direction == ResizeDirection.SouthEast)
                    {
                        width = e.StartWidth + Math.Round(e.MouseDeltaX / CanvasScaleTransform.ScaleX);
                    }

                    #endregion
                }
                else
                {
                    #region Dragging from DrawingCanvas level
                    // On the drawing canvas, growth is limited by the canvas edges, with the far
                    // edges converted to unscaled units.
                    if (this.Confinement == ElementItemsControlPart.DrawingCanvasPart)
                    {
                        canvasLeftOffset = 0;
                        canvasTopOffset = 0;

                        if (e.Direction == ResizeDirection.NorthWest || e.Direction == ResizeDirection.North || e.Direction == ResizeDirection.NorthEast)
                        {
                            // Can't grow Y beyond the upper border
                            maxCanvasHeight = e.StartCanvasTop + e.StartHeight;
                            // Example at scale 1: start top 50, height 100 and delta -80 give
                            // height 180, capped at 150, and the top is clamped to 0.
                            height = e.StartHeight - Math.Round(e.MouseDeltaY / CanvasScaleTransform.ScaleY);
                            height = Math.Min(height, maxCanvasHeight);
                            currentCanvasTop = Math.Max(currentCanvasTop, canvasTopOffset);
                        }
                        else if (e.Direction == ResizeDirection.SouthWest || e.Direction == ResizeDirection.South || e.Direction == ResizeDirection.SouthEast)
                        {
                            // Can't grow Y beyond DrawingCanvas actual height
                            maxCanvasHeight = Math.Round(ElementItemsControlPart.DrawingCanvasPart.ActualHeight / CanvasScaleTransform.ScaleY) - e.StartCanvasTop;
                            // Example: canvas height 600 at scale 1.5 is 400 unscaled; with start
                            // top 300 the height is capped at 100.
                            height = e.StartHeight + Math.Round(e.MouseDeltaY / CanvasScaleTransform.ScaleY);
                            height = Math.Min(height, maxCanvasHeight);
                        }

                        if (e.Direction == ResizeDirection.NorthWest || e.Direction == ResizeDirection.West || e.Direction == ResizeDirection.SouthWest)
                        {
                            // Can't grow X beyond the left border
                            maxCanvasWidth = e.StartCanvasLeft + e.StartWidth;
                            width = e.StartWidth - Math.Round(e.MouseDeltaX / CanvasScaleTransform.ScaleX);
                            width = Math.Min(width, maxCanvasWidth);
                            currentCanvasLeft = Math.Max(currentCanvasLeft, canvasLeftOffset);
                        }
                        else if (e.Direction == ResizeDirection.NorthEast || e.Direction == ResizeDirection.East || e.Direction == ResizeDirection.SouthEast)
                        {
                            // Can't grow X beyond DrawingCanvas actual width
                            maxCanvasWidth = Math.Round(ElementItemsControlPart.DrawingCanvasPart.ActualWidth / CanvasScaleTransform.ScaleX) - e.StartCanvasLeft;
                            width = e.StartWidth + Math.Round(e.MouseDeltaX / CanvasScaleTransform.ScaleX);
                            width = Math.Min(width, maxCanvasWidth);
                        }
                    }
                    #endregion
                    else
                    {
                        #region Dragging from ScrollViewer level

                        // For any other confinement, its Canvas.Left and Canvas.Top are the
                        // borders and its actual size bounds the far edges.
                        canvasLeftOffset = Canvas.GetLeft(Confinement);
                        canvasTopOffset = Canvas.GetTop(Confinement);

                        if (e.Direction == ResizeDirection.NorthWest || e.Direction == ResizeDirection.North || e.Direction == ResizeDirection.NorthEast)
                        {
                            // Can't grow Y beyond the upper border
                            maxCanvasHeight = e.StartCanvasTop + e.StartHeight - canvasTopOffset;
                            // The upper border is the confinement's top, so the height cannot
                            // extend above it.
                            height = e.StartHeight - Math.Round(e.MouseDeltaY / CanvasScaleTransform.ScaleY);
                            height = Math.Min(height, maxCanvasHeight);
                            currentCanvasTop = Math.Max(currentCanvasTop, canvasTopOffset);
                        }
                        else if (e.Direction == ResizeDirection.SouthWest || e.Direction == ResizeDirection.South || e.Direction == ResizeDirection.SouthEast)
                        {
                            // Can't grow Y beyond the confinement's actual height
                            maxCanvasHeight = canvasTopOffset + Confinement.ActualHeight - e.StartCanvasTop;
                            height = e.StartHeight + Math.Round(e.MouseDeltaY / CanvasScaleTransform.ScaleY);
                            height = Math.Min(height, maxCanvasHeight);
                        }

                        if (e.Direction == ResizeDirection.NorthWest || e.Direction == ResizeDirection.West || e.Direction == ResizeDirection.SouthWest)
                        {
                            // Can't grow X beyond the left border
                            maxCanvasWidth = e.StartCanvasLeft + e.StartWidth - canvasLeftOffset;
                            width = e.StartWidth - Math.Round(e.MouseDeltaX / CanvasScaleTransform.ScaleX);
                            width = Math.Min(width, maxCanvasWidth);
                            currentCanvasLeft = Math.Max(currentCanvasLeft, canvasLeftOffset);
                        }
                        else if (e.Direction == ResizeDirection.NorthEast || e.Direction == ResizeDirection.East || e.Direction == ResizeDirection.SouthEast)
                        {
                            // Can't grow X beyond the confinement's actual width
                            maxCanvasWidth = canvasLeftOffset + Confinement.ActualWidth - e.StartCanvasLeft;
                            width = e.StartWidth + Math.Round(e.MouseDeltaX / CanvasScaleTransform.ScaleX);
                            width = Math.Min(width, maxCanvasWidth);
                        }

                        #endregion
                    }
                }

                // A node used as a creation animation may shrink below its usual minimum size.
                if (node.UseAsCreationAnimation)
                {
                    //We allow to make the node width narrower than usual:
                    node.ResizableContainerPart.MinWidth = 0;
                    node.ResizableContainerPart.MinHeight = 0;
                }


                // Limit to Min width and height / max right and bottom values
                width = Math.Max(width, node.ResizableContainerPart.MinWidth);
                // The minimum is applied after the border caps, so it wins when the two conflict;
                // an axis the handle does not move keeps 0 here, but the switch below applies only
                // the axes the handle moves.
                height = Math.Max(height, node.ResizableContainerPart.MinHeight);

                // Caps the moving edge so shrinking from the north or west never pushes the edge
                // past the point that leaves the minimum size.
                currentCanvasTop = Math.Min(currentCanvasTop, maxRight);
                currentCanvasLeft = Math.Min(currentCanvasLeft, maxBottom);

                // Only the presenter is positioned here, so handles that move an edge need a
                // non-null ContentPresenter, unlike node_Move, which falls back to the node.
                switch (e.Direction)
                {
                    case ResizeDirection.North:
                        node.ResizableContainerPart.Height = height;
                        Canvas.SetTop(node.ContentPresenter, currentCanvasTop);
                        break;

                    case ResizeDirection.NorthEast:
                        node.ResizableContainerPart.Height = height;
                        Canvas.SetTop(node.ContentPresenter, currentCanvasTop);
                        node.ResizableContainerPart.Width = width;
                        break;

                    case ResizeDirection.East:
                        node.ResizableContainerPart.Width = width;
                        break;

                    case ResizeDirection.SouthEast:
                        node.ResizableContainerPart.Height = height;
                        node.ResizableContainerPart.Width = width;
                        break;

                    case ResizeDirection.South:
                        node.ResizableContainerPart.Height = height;
                        break;

                    case ResizeDirection.SouthWest:
                        node.ResizableContainerPart.Height = height;
                        node.ResizableContainerPart.Width = width;
                        Canvas.SetLeft(node.ContentPresenter, currentCanvasLeft);
                        break;

                    case ResizeDirection.West:
                        node.ResizableContainerPart.Width = width;
                        Canvas.SetLeft(node.ContentPresenter, currentCanvasLeft);
                        break;

                    case ResizeDirection.NorthWest:
                        node.ResizableContainerPart.Height = height;
                        Canvas.SetTop(node.ContentPresenter, currentCanvasTop);
                        node.ResizableContainerPart.Width = width;
                        Canvas.SetLeft(node.ContentPresenter, currentCanvasLeft);
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the MouseMove event of the edge control.
        /// </summary>
        /// <param name="link"></param>
        /// <param name="e"></param>
        protected virtual void link_MoveSourceEnd(LinkView link, MoveEventArgs e)
        {
            if (link != null)
            {
                // The delta is converted by the zoom without rounding, unlike node moves; the new
                // start point applies only with the root canvas or no confinement, so other modes
                // ignore the move.
                double currentCanvasLeft = e.StartCanvasLeft + e.MouseDeltaX / CanvasScaleTransform.ScaleX;
                double currentCanvasTop = e.StartCanvasTop + e.MouseDeltaY / CanvasScaleTransform.ScaleY;

                if (this.Confinement == Editor.RootCanvasPart || this.Confinement == null)
                {
                    link.StartPoint = new Point(currentCanvasLeft, currentCanvasTop);
                }
            }
        }

        /// <summary>
        /// Handles the MouseMove event of the edge control.
        /// </summary>
        /// <param name="link"></param>
        /// <param name="e"></param>
        protected virtual void link_MoveTargetEnd(LinkView link, MoveEventArgs e)
        {
            if (link != null)
            {
                // Same conversion as the source end; the new end point applies only with the root
                // canvas or no confinement.
                double currentCanvasLeft = e.StartCanvasLeft + e.MouseDeltaX / CanvasScaleTransform.ScaleX;
                double currentCanvasTop = e.StartCanvasTop + e.MouseDeltaY / CanvasScaleTransform.ScaleY;

                if (this.Confinement == Editor.RootCanvasPart || this.Confinement == null)
                {
                    link.EndPoint = new Point(currentCanvasLeft, currentCanvasTop);
                }
            }
        }

        /// <summary>
        /// Handles the Dropt event of the source end of the link.
        /// </summary>
        /// <param name="link"></param>
        /// <param name="e"></param>
        protected virtual void link_DropSourceEnd(LinkView link, DropEventArgs e)
        {
            if (link != null)
            {
                // Runs the drop check for a link's source end with the drop position from the
                // event.
                this.CanDropLinkSourceEnd(link, e.CanvasLeft, e.CanvasTop);
            }
        }

        /// <summary>
        /// Handles the Dropt event of the target end of the link.
        /// </summary>
        /// <param name="link"></param>
        /// <param name="e"></param>		
        protected virtual void link_DropTargetEnd(LinkView link, DropEventArgs e)
        {
            if (link != null)
            {
                this.CanDropLinkTargetEnd(link, e.CanvasLeft, e.CanvasTop);
            }
        }

        #endregion
    }
}
