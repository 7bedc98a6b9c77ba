/*
 * Displays one graph view model, taken from DataContext, inside a GraphicalEditor and turns mouse
 * input on its drawing canvas into editing actions chosen by the editor's current toolbar tool.
 * Node and link views enter three shared registries: the NodeViews and LinkViews lists,
 * ElementViewsByKey keyed by model key, and ElementViewsByType keyed by view runtime type.
 * Registering a view also hooks its move and drop events. Left-button down begins drawing a node
 * or panning, mouse move resizes that node, drags a new link or scrolls, and button up or mouse
 * leave finishes the action by sending MVVM Light messages such as CreateNodeEventArgs,
 * CreateLinkEventArgs and ZoomEventArgs. Template parts must be fetched by OnApplyTemplate or
 * OnLoaded before any handler that uses ElementItemsControlPart runs. Anchor refreshes are mostly
 * queued through Dispatcher.BeginInvoke, so they run after the current handler returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using RalviVik.Silverlight.Controls4;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel;
using System.Threading;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// GetParts looks these two parts up by exactly these names, and a template that lacks one
    /// leaves the matching field null.
    /// </summary>
    [TemplatePart(Name = "ResizeCanvasPART", Type = typeof(Canvas))]
    [TemplatePart(Name = "ElementItemsControlPART", Type = typeof(ElementItemsControl))]
    public class GraphView : Control
    {
        #region Properties

        /// <summary>
        /// AttachEventHandlers subscribes to the list this property holds when the template is
        /// applied, and DetachEventHandlers unsubscribes from the list it holds at unload.
        /// </summary>
        public static DependencyProperty ExternalLinksProperty =
            DependencyProperty.Register(
                "ExternalLinks",
                typeof(LinkVMList),
                typeof(GraphView),
                new PropertyMetadata(OnExternalLinksPropertyChanged));

        /// <summary>
        /// Registered with null metadata, so the property has no change callback and defaults to
        /// null.
        /// </summary>
        public static DependencyProperty GraphTypeKeyProperty =
            DependencyProperty.Register(
                "GraphTypeKey",
                typeof(string),
                typeof(GraphView),
                null);

        /// <summary>
        /// These four fields are written by node_Move when it lifts a node from the drawing canvas
        /// onto the editor's root canvas. The root values are the node's root-canvas position and
        /// are the base for later move deltas. The drag values are its drawing-canvas start, which
        /// node_Drop uses to put the node back after a rejected drop.
        /// </summary>
        private double rootStartCanvasLeft;
        private double rootStartCanvasTop;
        private double dragStartCanvasLeft;
        private double dragStartCanvasTop;
        /// <summary>
        /// Set by element mouse-down, DoAddNodeView, InitializeResize and the zoom tools; under the
        /// Select tool, DrawingCanvasPart_MouseLeftButtonUp returns early while it is true, so a
        /// click that began on an element does not clear focus.
        /// </summary>
        private bool mouseDownOnElement;
        /// <summary>
        /// The four dragged-link fields form the state of a link being drawn: StartLinkView sets
        /// the view and source, EndLinkView sets the target, sends the create request and clears
        /// all four, and a canvas mouse-up without a target discards the view.
        /// </summary>
        private LinkType draggedLinkType;
        private LinkView draggedLinkView;
        private NodeView draggedLinkViewSourceNode;
        private NodeView draggedLinkViewTargetNode;
        /// <summary>
        /// Cached editor; when it is null, the Editor getter searches the visual ancestors on each
        /// access until one is found.
        /// </summary>
        private GraphicalEditor editor;
        /// <summary>
        /// Registries filled by RegisterNodeView and RegisterLinkView. ElementViewsByKey maps a
        /// node or link model key to its view and decides which views raise the selection and focus
        /// events.
        /// </summary>
        private List<NodeView> nodeViews;
        private List<LinkView> linkViews;
        private Dictionary<Type, List<ElementView>> elementViewsByType;
        private Dictionary<object, ElementView> elementViewsByKey;
        /// <summary>
        /// Changing either of these raises its event only when the new view is a value in
        /// elementViewsByKey.
        /// </summary>
        private ElementView selectedElementView;
        private ElementView focusedElementView;
        /// <summary>
        /// node_Move clamps a dragged node into this element, or lifts the node onto the root
        /// canvas when it is null or is the root canvas. ElementItemsControlPart_Loaded sets it to
        /// the drawing canvas.
        /// </summary>
        private FrameworkElement confinement;
        /// <summary>
        /// Mouse-down position relative to the drawing canvas; used as the base of a drawn node's
        /// creation point and as the coordinates sent with ExecuteCurrentToolEventArgs.
        /// </summary>
        private double drawingCanvasMouseDownX;
        private double drawingCanvasMouseDownY;
        /// <summary>
        /// True from a Pan mouse-down until mouse-up or mouse-leave; DrawingCanvasPart_MouseMove
        /// scrolls only while it is set.
        /// </summary>
        private bool panning;
        /// <summary>
        /// Scroll offsets and mouse position relative to the scroll viewer, recorded at the pan
        /// mouse-down; each pan move computes the new offset as start offset minus mouse delta.
        /// </summary>
        private double startScrollOffsetX;
        private double startScrollOffsetY;
        private double startScrollViewerX;
        private double startScrollViewerY;
        /// <summary>
        /// Template parts set once by GetParts; most handlers dereference ElementItemsControlPart
        /// without a null check, so they rely on the template having supplied it.
        /// </summary>
        private ElementItemsControl elementItemsControlPart;
        private Canvas resizeCanvasPart;

        public bool ExternalNodesLoaded;

        /// <summary>
        /// Defaults to true and is exposed through the virtual MustRegisterElements property.
        /// </summary>
        private bool mustRegisterElements = true;

        /// <summary>
        /// Starts with empty registries and wires Loaded and Unloaded; DetachEventHandlers later
        /// removes both subscriptions again.
        /// </summary>
        public GraphView()
        {
            // Silverlight finds this control's default style, and with it the template that
            // OnApplyTemplate reads parts from, by this key.
            this.DefaultStyleKey = typeof(GraphView);

            this.nodeViews = new List<NodeView>();
            this.linkViews = new List<LinkView>();
            this.elementViewsByKey = new Dictionary<object, ElementView>();
            this.elementViewsByType = new Dictionary<Type, List<ElementView>>();

            this.Loaded += OnLoaded;
            this.Unloaded += OnUnloaded;
        }

        /// <summary>
        /// Sends the unload message first, while GraphVM can still be read from DataContext, then
        /// detaches every handler, including Loaded and Unloaded, so this instance does not react
        /// to a later load cycle, and finally clears the items control's bindings.
        /// </summary>
        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Send(new GraphViewUnloadedEventArgs(this.GraphVM));

            this.DetachEventHandlers();

            this.ElementItemsControlPart.ClearBindings();
        }

        /// <summary>
        /// GetParts is a no-op here if OnApplyTemplate already found the items control. The cursor
        /// update is queued so it runs after the Loaded handling has finished instead of inside it.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            this.GetParts();
            this.Editor.Stretch();
            this.Dispatcher.BeginInvoke(() =>
            {
                this.Editor.SetCursorsForCurrentTool();
            });
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Supplying the editor up front means the Editor getter never needs to search the visual
        /// ancestors.
        /// </summary>
        public GraphView(GraphicalEditor editor)
            : this()
        {
            this.editor = editor;
        }

        /// <summary>
        /// The graph becomes DataContext, and the GraphVM property reads it back from there.
        /// </summary>
        public GraphView(GraphicalEditor editor, GraphVM graph)
            : this(editor)
        {
            this.DataContext = graph;
        }

        /// <summary>
        /// Pre-creates an empty view list for the view runtime type of every node type and link
        /// type of the graph's type. Two types that share a view runtime type, or a second call
        /// without DeregisterElementViews, make Dictionary.Add throw ArgumentException.
        /// </summary>
        private void CreateElementViewsDictionary()
        {
            foreach (NodeType nodeType in this.GraphVM.Graph.Type.NodeTypes.Values)
            {
                elementViewsByType.Add(nodeType.NodeTypeDefinition.ViewRuntimeType, new List<ElementView>());
            }

            foreach (LinkType linkType in this.GraphVM.Graph.Type.LinkTypes.Values)
            {
                elementViewsByType.Add(linkType.LinkTypeDefinition.ViewRuntimeType, new List<ElementView>());
            }
        }

        /// <summary>
        /// Builds the hidden link view used as a connection stub. It takes the first node type that
        /// declares a LinkStubTypeDefKey, resolves that key to a link type through the model's
        /// type, and creates both the view and a fresh link model wrapped in a LinkVM. It returns
        /// null when no node type declares a stub key.
        /// </summary>
        internal LinkView CreateLinkViewStub()
        {
            LinkView linkViewStub = null;

            GraphType graphType = this.GraphVM.Graph.Type;
            LinkType firstLinkType = null;

            string firstLinkStubTypeDefKey = string.Empty;
            // The first node type in NodeTypes.Values order with a non-empty key wins; later node
            // types are not looked at.
            foreach (NodeType nodeType in graphType.NodeTypes.Values)
            {
                firstLinkStubTypeDefKey = nodeType.NodeTypeDefinition.LinkStubTypeDefKey;
                if (!string.IsNullOrEmpty(firstLinkStubTypeDefKey))
                {
                    firstLinkType = this.GraphVM.Graph.Model.Type.GetLinkType(firstLinkStubTypeDefKey);
                    break;
                }
            }

            if (firstLinkType != null)
            {
                // Activator with an empty argument array calls the view type's parameterless
                // constructor.
                linkViewStub = Activator.CreateInstance(firstLinkType.LinkTypeDefinition.ViewRuntimeType, new object[] { }) as LinkView;
                linkViewStub.IsLinkViewStub = true;
                linkViewStub.GraphView = this;
                linkViewStub.StartPoint = new Point(0.0, 0.0);
                // The stub starts collapsed and unconnected at the origin, so it shows nothing
                // until the editor positions and shows it.
                linkViewStub.Visibility = Visibility.Collapsed;
                linkViewStub.ConnectionState = ConnectionState.Unconnected;
                // The layouter comes from the link type's creation layout type through
                // ModelType.GetLinkLayouter, whereas StartLinkView maps the same setting inline.
                linkViewStub.Layouter = ModelType.GetLinkLayouter(firstLinkType.LinkTypeDefinition.CreationLayoutType);

                // The link model type must have a constructor that takes the graph as its only
                // argument, or Activator throws.
                Link firstLink = Activator.CreateInstance(firstLinkType.LinkTypeDefinition.ModelRuntimeType, new object[] { this.GraphVM.Graph }) as Link;

                linkViewStub.Link = new LinkVM(firstLink, this.GraphVM);
            }

            return linkViewStub;
        }

        public LinkVMList ExternalLinks
        {
            get { return (LinkVMList)GetValue(ExternalLinksProperty); }
            set { SetValue(ExternalLinksProperty, value); }
        }

        private static void OnExternalLinksPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GraphView view = (GraphView)d;
            LinkVMList extLinks = (LinkVMList)e.NewValue;
        }

        // wird dazu benutzt, die LinkViews aus den externen LinkViewModels
        // zu erzeugen (und zu registrieren)
        // 
        private void ExternalLinks_CollectionChanged(
                                                        object sender,
                                                        NotifyCollectionChangedEventArgs e)
        {

            // Add registers every new LinkVM with the editor, then queues a single stub and anchor
            // refresh for the whole batch. Remove looks each view up by key in LinkViews and skips
            // keys that have no view. Reset args normally carry no NewItems, so a Reset
            // unregisters all external link views.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    {
                        foreach (LinkVM linkVM in e.NewItems)
                        {
                            this.Editor.RegisterExternalLinkView(linkVM);
                        }
                        // Queued once after the loop, so adding n links in one notification gives
                        // one stub refresh and one anchor update.
                        this.Dispatcher.BeginInvoke(
                            () =>
                            {
                                // use Dispatcher, otherwise WAIT
                                this.Editor.AddLinkViewStub();
                                this.Editor.UpdateAllAnchorTerminalPoints();
                            });
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    {
                        foreach (LinkVM linkVM in e.OldItems)
                        {
                            LinkView linkView = FindLinkView(linkVM.Key);
                            if (linkView != null)
                            {
                                // Both end nodes are read into locals before unregistering, so the
                                // queued updates use the nodes the link had when it was removed.
                                NodeView sourceNodeView = linkView.SourceNode;
                                NodeView targetNodeView = linkView.TargetNode;
                                this.Editor.UnregisterExternalLinkView(linkView);
                                this.Dispatcher.BeginInvoke(() => sourceNodeView.UpdateAnchorTerminalPoints());
                                this.Dispatcher.BeginInvoke(() => targetNodeView.UpdateAnchorTerminalPoints());
                            }
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    {
                    }
                    break;
                case NotifyCollectionChangedAction.Move:
                    {
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    {
                        if (e.NewItems == null)
                        {
                            this.Editor.UnregisterExternalLinkViews();
                        }
                    }
                    break;
            }
        }

        public string GraphTypeKey
        {
            get { return (string)GetValue(GraphTypeKeyProperty); }
            set { SetValue(GraphTypeKeyProperty, value); }
        }

        public bool MouseDownOnElement
        {
            get { return this.mouseDownOnElement; }
            set { this.mouseDownOnElement = value; }
        }

        /// <summary>
        /// reaction on NodeView creation event
        /// </summary>
        /// <param name="nodeView"></param>
        public virtual void OnNodeAdded(NodeView nodeView)
        {
        }

        public virtual bool MustRegisterElements
        {
            get
            {
                return this.mustRegisterElements;
            }
            set
            {
                this.mustRegisterElements = value;
            }
        }

        public virtual void ElementsRegistered()
        {
        }

        /// <summary>
        /// A Reset means the items were replaced wholesale, so selection and focus are dropped;
        /// null is not a registered value, so neither change event is raised. Other actions leave
        /// selection and focus unchanged.
        /// </summary>
        public virtual void OnElementItemsChanged(NotifyCollectionChangedEventArgs e)
        {

            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                this.SelectedElementView = null;
                this.FocusedElementView = null;
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Called from both OnApplyTemplate and OnLoaded; once the items control part has been
        /// found, later calls skip the whole lookup, including the SizeChanged subscription.
        /// </summary>
        protected virtual void GetParts()
        {
            if (this.elementItemsControlPart == null)
            {

                this.elementItemsControlPart = this.GetTemplateChild("ElementItemsControlPART") as ElementItemsControl;
                if (this.ElementItemsControlPart != null)
                {
                    // Gives the items control a back-reference to this view.
                    ElementItemsControlPart.GraphView = this;

                    // Confinement can only be set once the items control has loaded and its
                    // drawing canvas exists, so the Loaded handler does that.
                    this.ElementItemsControlPart.Loaded += ElementItemsControlPart_Loaded;
                }
                this.resizeCanvasPart = this.GetTemplateChild("ResizeCanvasPART") as Canvas;
                if (resizeCanvasPart != null)
                {
                    // A resize of this canvas moves where nodes sit on screen, so anchors and the
                    // link stub are recomputed on every size change.
                    resizeCanvasPart.SizeChanged += resizeCanvasPart_SizeChanged;
                }
            }
        }

        void resizeCanvasPart_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.UpdateInternalAnchorTerminalPoints();
            this.Editor.RepositionLinkViewStub();
        }

      

        /// <summary>
        /// Makes the items control fetch its own template parts first, so DrawingCanvasPart exists
        /// before it becomes the confinement. From then on node_Move clamps nodes to the drawing
        /// canvas instead of lifting them onto the root canvas.
        /// </summary>
        protected virtual void ElementItemsControlPart_Loaded(object sender, RoutedEventArgs e)
        {
            ElementItemsControl eic = sender as ElementItemsControl;
            eic.GetParts();

            this.Confinement = this.ElementItemsControlPart.DrawingCanvasPart;
        }

        /// <summary>
        /// Hook for subclasses; OnApplyTemplate calls it after GetParts and before
        /// AttachEventHandlers.
        /// </summary>
        protected virtual void AddPieces()
        {
        }

        /// <summary>
        /// Queued so the anchors are recomputed after the caller has finished applying the new zoom
        /// rate.
        /// </summary>
        public virtual void OnZoomRateChanged(double zoomRate)
        {
            this.Dispatcher.BeginInvoke(() =>
            {
                this.UpdateInternalAnchorTerminalPoints();
            });
        }

        /// <summary>
        /// Set from outside this class; EndLinkView resets it to false.
        /// </summary>
        bool draggingLinkView;

        public bool DraggingLinkView
        {
            get { return this.draggingLinkView; }
            set { this.draggingLinkView = value; }
        }

        #endregion
        /// <summary>
        /// Set to true on the first left-button down on the drawing canvas; nothing in this class
        /// sets it back to false.
        /// </summary>
        private bool isUserActive;
        public bool IsUserActive
        {
            get
            {
                return isUserActive;
            }
        }

        #region Overrides
        /// <summary>
        /// Order matters: parts first, because AddPieces overrides and the handlers attached
        /// afterwards may use them.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this.GetParts();
            this.AddPieces();

            this.AttachEventHandlers();
        }
        #endregion
 
        #region Event Registrations

        /// <summary>
        /// Messenger registrations use this view as recipient, and DetachEventHandlers removes them
        /// with the same recipient and method.
        /// </summary>
        protected virtual void AttachEventHandlers()
        {
            if (this.ExternalLinks != null)
            {
                this.ExternalLinks.CollectionChanged +=
                        new NotifyCollectionChangedEventHandler(
                            this.ExternalLinks_CollectionChanged);
            }

            #region MVVM Stuff
            Messenger.Default.Register<NodeLayoutChangedEventArgs>(this, this.OnNodeLayoutChanged);
            Messenger.Default.Register<GraphRefreshedEventArgs>(this, this.OnGraphRefreshed);
            #endregion
        }

        /// <summary>
        /// Removing Loaded and Unloaded here as well means that after an unload this instance no
        /// longer runs OnLoaded or OnUnloaded.
        /// </summary>
        protected virtual void DetachEventHandlers()
        {
            this.Loaded -= OnLoaded;
            this.Unloaded -= OnUnloaded;

            if (this.ExternalLinks != null)
            {
                this.ExternalLinks.CollectionChanged -=
                new NotifyCollectionChangedEventHandler(this.ExternalLinks_CollectionChanged);
            }

            #region MVVM Stuff
            Messenger.Default.Unregister<NodeLayoutChangedEventArgs>(this, this.OnNodeLayoutChanged);
            Messenger.Default.Unregister<GraphRefreshedEventArgs>(this, this.OnGraphRefreshed);
            #endregion
        }

        #region MVVM
        /// <summary>
        /// Reacts to node layout messages from any graph without a filter, so every registered
        /// GraphView refreshes its internal anchors and the link stub, queued on the dispatcher.
        /// </summary>
        public void OnNodeLayoutChanged(NodeLayoutChangedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(() =>
            {
                Editor.UpdateInternalAnchorTerminalPoints(this);
                Editor.RepositionLinkViewStub();
            });
        }

        /// <summary>
        /// The graph check runs inside the queued action, so it compares with the GraphVM current
        /// at execution time; refreshes of other graphs are ignored.
        /// </summary>
        public void OnGraphRefreshed(GraphRefreshedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(() =>
            {
                if(e.RefreshedGraph == this.GraphVM.Graph)
                {
                    this.UpdateAllAnchorTerminalPoints();
                }
            });
        }
        #endregion

        #endregion

        #region Public Properties

        public ElementItemsControl ElementItemsControlPart
        {
            get { return elementItemsControlPart; }
        }

        public Canvas ResizeCanvasPart
        {
            get { return resizeCanvasPart; }
        }

        /// <summary>
        /// Reads through the items control, so it is only usable after GetParts has found that
        /// part.
        /// </summary>
        public ScaleTransform CanvasScaleTransform
        {
            get { return this.ElementItemsControlPart.ScaleTransformPart; }
        }

        /// <summary>
        /// Null whenever DataContext is not a GraphVM.
        /// </summary>
        public GraphVM GraphVM
        {
            get { return this.DataContext as GraphVM; }
        }

        /// <summary>
        /// Lazily resolves the editor as the first GraphicalEditor in the sequence
        /// GetVisualAncestors yields. If there is none, editor stays null and the search repeats on
        /// the next access.
        /// </summary>
        public GraphicalEditor Editor
        {
            get
            {
                if (this.editor == null)
                {
                    List<DependencyObject> parents = new List<DependencyObject>(this.GetVisualAncestors());
                    foreach (DependencyObject parent in parents)
                    {
                        if (parent is GraphicalEditor)
                        {
                            this.Editor = parent as GraphicalEditor;
                            break;
                        }
                    }
                }
                return editor;
            }
            set
            {
                editor = value;
            }
        }

        public List<NodeView> NodeViews
        {
            get
            {
                return this.nodeViews;
            }
        }

        public List<LinkView> LinkViews
        {
            get
            {
                return this.linkViews;
            }
        }

        public Dictionary<object, ElementView> ElementViewsByKey
        {
            get
            {
                return this.elementViewsByKey;
            }
        }

        protected Dictionary<Type, List<ElementView>> ElementViewsByType
        {
            get
            {
                return this.elementViewsByType;
            }
        }

        /// <summary>
        /// Returns null, not an empty list, for a view type that has no entry. Otherwise it returns
        /// a new list filled with the result of Clone for each registered view of that type.
        /// </summary>
        public List<ElementView> GetElementViewsOfType(Type elementViewRuntimeType)
        {
            // Richtigen Eintrag in der Tabelle holen...
            List<ElementView> result = null;
            if (this.elementViewsByType.ContainsKey(elementViewRuntimeType))
            {
                result = new List<ElementView>();
                foreach (ElementView elementView in this.elementViewsByType[elementViewRuntimeType])
                {
                    result.Add(elementView.Clone());
                }
            }
            return result;
        }

        /// <summary>
        /// Compared by reference; setting the current value again does nothing, and a change raises
        /// SelectedElementViewChanged only for a view registered by key.
        /// </summary>
        public ElementView SelectedElementView
        {
            get
            {
                return this.selectedElementView;
            }
            set
            {
                ElementView oldElementView = this.selectedElementView;
                if (oldElementView != value)
                {
                    this.selectedElementView = value;
                    this.OnSelectedElementViewChanged(oldElementView, this.selectedElementView);
                }
            }
        }

        /// <summary>
        /// Same rule as SelectedElementView: a real change is stored, but the event fires only for
        /// views registered in ElementViewsByKey.
        /// </summary>
        public ElementView FocusedElementView
        {
            get
            {
                return this.focusedElementView;
            }
            set
            {
                ElementView oldElementView = this.focusedElementView;
                if (oldElementView != value)
                {
                    this.focusedElementView = value;
                    this.OnFocusedElementViewChanged(oldElementView, this.focusedElementView);
                }
            }
        }

        /// <summary>
        /// Only node views are affected by this method and ShowAllFocusParts; link views are left
        /// as they are.
        /// </summary>
        public void HideAllFocusParts()
        {
            foreach (NodeView nodeView in this.NodeViews)
            {
                nodeView.HideFocusParts();
            }
        }

        public void ShowAllFocusParts()
        {
            foreach (NodeView nodeView in this.NodeViews)
            {
                nodeView.ShowFocusParts();
            }
        }

        /// <summary>
        /// Links without a target symbol part are skipped.
        /// </summary>
        public void ShowTargetSymbols()
        {
            foreach (LinkView linkView in this.LinkViews)
            {
                if (linkView.TargetSymbolPart != null)
                {
                    linkView.TargetSymbolPart.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// temporarily needed by LinkViewEndedEventArgs handling
        /// let the target symbol "disappear" by setting it visibility to collapsed
        /// </summary>
        /// <param name="newEndPointX"></param>
        public void HideTargetSymbols(double newEndPointX)
        {
            // Keeps each link's current end Y, so with newEndPointX 300 a link ending at (120, 80)
            // gets the terminal point (300, 80).
            foreach (LinkView linkView in this.LinkViews)
            {
                linkView.TargetAnchor.TerminalPoint = new Point(newEndPointX, linkView.EndPoint.Y);
                if (linkView.TargetSymbolPart != null)
                {
                    linkView.TargetSymbolPart.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// this overload sets the given cursor for all elements if the graph view is "dragable"
        /// </summary>
        /// <param name="cursor"></param>
        public void SetAllElementCursors(Cursor cursor)
        {
            // Links are left unchanged, and nodes without a mouse-sensitive part or that are not
            // draggable keep their cursor.
            foreach (NodeView nodeView in this.NodeViews)
            {
                if (nodeView.MouseSensitivePart != null && nodeView.IsDragable)
                {
                    nodeView.MouseSensitivePart.Cursor = cursor;
                }
            }
        }

        /// <summary>
        /// overload sets cursors for nodes and links by cursor name,
        /// evaluating the attached CursorManager property.
        /// Link cursors are always set
        /// </summary>
        /// <param name="cursorName"></param>
        /// <param name="applyToExternalNodes"></param>
        public void SetAllElementCursors(string cursorName, bool applyToExternalNodes)
        {
            // A node is changed only when it has a mouse-sensitive part, is draggable and, unless
            // applyToExternalNodes is true, its host type is not ExternalNode; every link gets the
            // cursor name.
            foreach (NodeView nodeView in this.NodeViews)
            {
                if (nodeView.MouseSensitivePart != null)
                {
                    if (applyToExternalNodes ||
                        nodeView.Node.Node.Type.NodeTypeDefinition.HostType !=
                            DrawingHostType.ExternalNode)
                    {
                        if (nodeView.IsDragable)
                        {
                            nodeView.MouseSensitivePart.SetValue(CursorManager.IDProperty, cursorName);
                        }
                    }
                }
            }

            foreach (LinkView linkView in LinkViews)
            {
                linkView.SetValue(CursorManager.IDProperty, cursorName);
            }
        }

        /// <summary>
        /// Clears the cursor ID on every node with a mouse-sensitive part, including non-draggable
        /// and external ones; link cursor IDs stay as they are.
        /// </summary>
        public void ClearAllElementCursors()
        {
            foreach (NodeView nodeView in this.NodeViews)
            {
                if (nodeView.MouseSensitivePart != null)
                {
                    nodeView.MouseSensitivePart.SetValue(CursorManager.IDProperty, string.Empty);
                }
            }
        }

        /// <summary>
        /// Replaces all four registries with new empty instances rather than clearing them, so
        /// lists obtained earlier through NodeViews or LinkViews keep their old contents. Handlers
        /// on the old views stay attached, and no view leaves any canvas.
        /// </summary>
        public void DeregisterElementViews()
        {
            this.nodeViews = new List<NodeView>();
            this.linkViews = new List<LinkView>();
            this.elementViewsByKey = new Dictionary<object, ElementView>();
            this.elementViewsByType = new Dictionary<Type, List<ElementView>>();
        }

        /// <summary>
        /// Detaches handlers first, then removes the view from each registry only where it is
        /// present, so a view that was never registered passes through without changes to the
        /// registries.
        /// </summary>
        public void UnregisterNodeView(NodeView nodeView)
        {
            Type elementViewType = nodeView.GetType();

            this.DetachNodeViewEventHandlers(nodeView);

            if (this.nodeViews.Contains(nodeView))
            {
                this.nodeViews.Remove(nodeView);
            }

            if (this.elementViewsByKey.ContainsKey(nodeView.Node.Key))
            {
                this.elementViewsByKey.Remove(nodeView.Node.Key);
            }

            if (this.elementViewsByType.ContainsKey(elementViewType) && this.elementViewsByType[elementViewType].Contains(nodeView))
            {
                this.elementViewsByType[elementViewType].Remove(nodeView);
            }
        }

        /// <summary>
        /// Adds the view to NodeViews without a duplicate check, to its type list only once, and
        /// under its node key. Handlers and the NodeViewCreated message, which carries the editor's
        /// RegisteringElementViews flag, follow only when the view has a Node.
        /// </summary>
        public void RegisterNodeView(NodeView nodeView, ContentPresenter presenter)
        {
            nodeView.GraphView = this;
            nodeView.ContentPresenter = presenter;

            this.NodeViews.Add(nodeView);
            Type elementViewType = nodeView.GetType();
            if (!this.elementViewsByType.ContainsKey(elementViewType))
            {
                this.elementViewsByType.Add(elementViewType, new List<ElementView>());
            }
            if (!this.elementViewsByType[elementViewType].Contains(nodeView))
            {
                this.elementViewsByType[elementViewType].Add(nodeView);
            }

            // Removing an existing entry before Add lets the latest registration under a key
            // replace the older one; Dictionary.Add alone would throw on the duplicate key.
            if (nodeView.Node != null && this.elementViewsByKey.ContainsKey(nodeView.Node.Key))
            {
                this.elementViewsByKey.Remove(nodeView.Node.Key);
            }
            if (nodeView.Node != null)
            {
                this.elementViewsByKey.Add(nodeView.Node.Key, nodeView);
                this.AttachNodeViewEventHandlers(nodeView);
                Messenger.Default.Send(new NodeViewCreatedEventArgs(this.GraphVM, nodeView.Node, this.Editor.RegisteringElementViews));
            }
        }

        /// <summary>
        /// Mirrors UnregisterNodeView, except that a view without a Link skips the key lookup
        /// instead of reading its key.
        /// </summary>
        public void UnregisterLinkView(LinkView linkView)
        {
            this.DetachLinkViewEventHandlers(linkView);

            if (LinkViews.Contains(linkView))
            {
                LinkViews.Remove(linkView);
            }

            if (linkView.Link != null && this.ElementViewsByKey.ContainsKey(linkView.Link.Key))
            {
                this.ElementViewsByKey.Remove(linkView.Link.Key);
            }

            Type elementViewType = linkView.GetType();
            if (this.elementViewsByType.ContainsKey(elementViewType) && this.elementViewsByType[elementViewType].Contains(linkView))
            {
                this.elementViewsByType[elementViewType].Remove(linkView);
            }
        }

        /// <summary>
        /// Unlike nodes, a link key already present keeps its first view, and LinkViewCreated is
        /// sent only for the first registration under that key. Handlers are attached only when the
        /// view is newly added to its type list, so registering the same view again does not
        /// subscribe twice, although LinkViews gets it again.
        /// </summary>
        public void RegisterLinkView(LinkView linkView, ContentPresenter presenter, NodeView sourceNodeView, NodeView targetNodeView)
        {
            linkView.GraphView = this;
            linkView.ContentPresenter = presenter;
            LinkViews.Add(linkView);

            linkView.SourceNode = sourceNodeView;
            linkView.TargetNode = targetNodeView;

            if (linkView.Link != null && !this.ElementViewsByKey.ContainsKey(linkView.Link.Key))
            {
                this.ElementViewsByKey.Add(linkView.Link.Key, linkView);
                Messenger.Default.Send(new LinkViewCreatedEventArgs(this.GraphVM, linkView.Link));
            }
            Type elementViewType = linkView.GetType();
            if (!this.elementViewsByType.ContainsKey(elementViewType))
            {
                this.elementViewsByType.Add(elementViewType, new List<ElementView>());
            }
            if (!this.elementViewsByType[elementViewType].Contains(linkView))
            {
                this.elementViewsByType[elementViewType].Add(linkView);
                this.AttachLinkViewEventHandlers(linkView);
            }
        }

        /// <summary>
        /// Checks only the key, so this is true whenever any view is registered under the link's
        /// key, even a different instance.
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
        /// returns true if an element view is registered under the key
        /// of the given view's node or link
        /// </summary>
        /// <param name="elementView"></param>
        /// <returns></returns>
        public bool IsElementViewRegistered(ElementView elementView)
        {
            // Returns false for any element view that is neither a NodeView nor a LinkView.
            bool result = false;
            if (elementView is NodeView)
            {
                result = this.IsNodeViewRegistered(elementView as NodeView);
            }
            else if (elementView is LinkView)
            {
                result = this.IsLinkViewRegistered(elementView as LinkView);
            }
            return result;
        }

        /// <summary>
        /// Returns null for an unknown key; a null key makes Dictionary.ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        public ElementView FindElementView(object key)
        {
            ElementView result = null;
            if (this.ElementViewsByKey.ContainsKey(key))
            {
                result = this.ElementViewsByKey[key];
            }
            return result;
        }

        /// <summary>
        /// Linear search of LinkViews by Link.Key.Equals, returning the first match; it can find
        /// views such as those from DoAddLinkView that are not in ElementViewsByKey.
        /// </summary>
        public LinkView FindLinkView(object key)
        {
            LinkView result = null;

            foreach (LinkView linkView in LinkViews)
            {
                if (linkView.Link.Key.Equals(key))
                {
                    result = linkView;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Places a view directly on the drawing canvas with no ContentPresenter. A negative
        /// coordinate means use the node's default: with canvasLeft -1 the Loaded handler later
        /// sets DefaultCanvasLeft, while 0 is taken as an explicit position. An InsertionZIndex of
        /// int.MinValue leaves the z-index unset. The new view then becomes selected and focused.
        /// </summary>
        public virtual void DoAddNodeView(NodeView nodeView, double canvasLeft, double canvasTop)
        {
            this.MouseDownOnElement = true;

            this.RegisterNodeView(nodeView, null);
            this.ElementItemsControlPart.DrawingCanvasPart.Children.Add(nodeView);

            if (canvasLeft >= 0)
            {
                Canvas.SetLeft(nodeView, canvasLeft);
            }
            else
            {
                nodeView.Loaded += nodeView_LoadedSetCanvasLeft;
            }
            if (canvasTop >= 0)
            {
                Canvas.SetTop(nodeView, canvasTop);
            }
            else
            {
                nodeView.Loaded += nodeView_LoadedSetCanvasTop;
            }
            if (nodeView.InsertionZIndex > int.MinValue)
            {
                Canvas.SetZIndex(nodeView, nodeView.InsertionZIndex);
            }
            this.SelectedElementView = nodeView;
            this.FocusedElementView = nodeView;

            this.AttachNodeViewEventHandlers(nodeView);
        }

        /// <summary>
        /// Runs once the view has loaded, so DefaultCanvasLeft can be read from the view at that
        /// point.
        /// </summary>
        private void nodeView_LoadedSetCanvasLeft(object sender, RoutedEventArgs e)
        {
            NodeView owner = sender as NodeView;
            Canvas.SetLeft(owner, owner.DefaultCanvasLeft);
        }

        private void nodeView_LoadedSetCanvasTop(object sender, RoutedEventArgs e)
        {
            NodeView owner = sender as NodeView;
            Canvas.SetTop(owner, owner.DefaultCanvasTop);
        }

        /// <summary>
        /// The Detach methods remove the same method groups, and delegate equality by target and
        /// method makes that removal match these subscriptions.
        /// </summary>
        private void AttachNodeViewEventHandlers(NodeView nodeView)
        {
            nodeView.MouseDownElement += new ElementView.MouseDownElementHandler(element_MouseDownElement);
            nodeView.MouseUpElement += new ElementView.MouseUpElementHandler(element_MouseUpElement);
            nodeView.MoveNode += new NodeView.MoveNodeHandler(node_Move);
            nodeView.DropNode += new NodeView.DropNodeHandler(node_Drop);
        }

        private void AttachLinkViewEventHandlers(LinkView linkView)
        {
            linkView.MouseDownElement += new ElementView.MouseDownElementHandler(element_MouseDownElement);
            linkView.MouseUpElement += new ElementView.MouseUpElementHandler(element_MouseUpElement);
            linkView.MoveSourceEnd += new LinkView.MoveSourceEndHandler(link_MoveSourceEnd);
            linkView.MoveTargetEnd += new LinkView.MoveTargetEndHandler(link_MoveTargetEnd);
            linkView.DropSourceEnd += new LinkView.DropSourceEndHandler(link_DropSourceEnd);
            linkView.DropTargetEnd += new LinkView.DropTargetEndHandler(link_DropTargetEnd);
        }

        private void DetachNodeViewEventHandlers(NodeView nodeView)
        {
            nodeView.MouseDownElement -= this.element_MouseDownElement;
            nodeView.MouseUpElement -= this.element_MouseUpElement;
            nodeView.MoveNode -= this.node_Move;
            nodeView.DropNode -= this.node_Drop;
        }

        private void DetachLinkViewEventHandlers(LinkView linkView)
        {
            linkView.MouseDownElement -= this.element_MouseDownElement;
            linkView.MouseUpElement -= this.element_MouseUpElement;
            linkView.MoveSourceEnd -= this.link_MoveSourceEnd;
            linkView.MoveTargetEnd -= this.link_MoveTargetEnd;
            linkView.DropSourceEnd -= this.link_DropSourceEnd;
            linkView.DropTargetEnd -= this.link_DropTargetEnd;
        }

        /// <summary>
        /// Clears selection and focus whatever they pointed to, then removes the view from every
        /// registry and from the drawing canvas; the null assignments raise no events.
        /// </summary>
        public virtual void DoDeleteNodeView(NodeView nodeView)
        {
            this.DetachNodeViewEventHandlers(nodeView);

            this.SelectedElementView = null;
            this.FocusedElementView = null;

            this.NodeViews.Remove(nodeView);
            if (nodeView.Node != null && this.elementViewsByKey.ContainsKey(nodeView.Node.Key))
            {
                this.elementViewsByKey.Remove(nodeView.Node.Key);
            }
            if (this.elementViewsByType.ContainsKey(nodeView.GetType()))
            {
                this.elementViewsByType[nodeView.GetType()].Remove(nodeView);
            }
            this.ElementItemsControlPart.DrawingCanvasPart.Children.Remove(nodeView);
        }

        /// <summary>
        /// Unlike RegisterLinkView, this adds no key entry, so FindElementView and
        /// IsLinkViewRegistered do not see the view and selection events do not fire for it. The
        /// view's type must already have a list in ElementViewsByType, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public virtual void DoAddLinkView(LinkView linkView, NodeView sourceView, NodeView targetView)
        {
            this.LinkViews.Add(linkView);
            this.elementViewsByType[linkView.GetType()].Add(linkView);
            this.ElementItemsControlPart.DrawingCanvasPart.Children.Add(linkView);

            linkView.MouseDownElement += element_MouseDownElement;
            linkView.MouseUpElement += element_MouseUpElement;
            linkView.MoveSourceEnd += link_MoveSourceEnd;
            linkView.MoveTargetEnd += link_MoveTargetEnd;
            linkView.DropSourceEnd += link_DropSourceEnd;
            linkView.DropTargetEnd += link_DropTargetEnd;
        }

        public FrameworkElement Confinement
        {
            get
            {
                return this.confinement;
            }
            set
            {
                if (confinement != value)
                {
                    confinement = value;
                }
            }
        }

        public NodeView DraggedLinkViewTargetNode
        {
            get
            {
                return this.draggedLinkViewTargetNode;
            }
            set
            {
                this.draggedLinkViewTargetNode = value;
            }
        }

        public NodeView DraggedLinkViewSourceNode
        {
            get
            {
                return this.draggedLinkViewSourceNode;
            }
            set
            {
                this.draggedLinkViewSourceNode = value;
            }
        }

        /// <summary>
        /// EndLinkView uses this type whenever the current tool is not AddLink.
        /// </summary>
        public LinkType DraggedLinkType
        {
            get
            {
                return this.draggedLinkType;
            }
            set
            {
                this.draggedLinkType = value;
            }
        }

        public LinkView DraggedLinkView
        {
            get
            {
                return this.draggedLinkView;
            }
            set
            {
                this.draggedLinkView = value;
            }
        }

        /// <summary>
        /// // Start a link view at the position of the mouse down event over
        /// the given node view, also...
        /// ...create a corresponding link view instance using current link type from the toolbar.
        /// Here, adapt the drawing host type to the current editor drawing host type.
        /// Store the link view an the link end point references
        /// </summary>
        /// <param name="mouseEventArgs"></param>
        /// <param name="sourceNode"></param>
        public void StartLinkView(MouseButtonEventArgs mouseEventArgs, NodeView sourceNode)
        {
            // Does nothing unless the toolbar's current element type is a LinkType. The start
            // point and the editor's drawing host depend on the source node's host type and the
            // link type's host type, while the canvas that receives the temporary view depends
            // only on the link type's host type.
            Point startPoint;
            ElementType currentElementType = this.Editor.ToolBarPart.CurrentElementType;
            if (currentElementType != null && currentElementType is LinkType)
            {
                LinkType currentLinkType = currentElementType as LinkType;
                DrawingHostType currentHostType = sourceNode.Node.Node.Type.NodeTypeDefinition.HostType;
                DrawingHostType linkHostType = currentLinkType.LinkTypeDefinition.HostType;

                if (currentHostType == DrawingHostType.InternalElement &&
                    linkHostType == DrawingHostType.ExternalLink)
                {
                    // re-evaluate the host type to fit the current host type of the source node
                    startPoint = mouseEventArgs.GetPosition(this.Editor.RootCanvasPart);
                    this.Editor.CurrentDrawingHost = DrawingHostType.ExternalLink;
                }
                else
                {
                    // Every other combination measures the start in drawing-canvas coordinates and
                    // uses the internal drawing host.
                    startPoint = mouseEventArgs.GetPosition(this.ElementItemsControlPart.DrawingCanvasPart);
                    this.Editor.CurrentDrawingHost = DrawingHostType.InternalElement;
                }

                // create a definition-specific LinkView instance and set its initial properties
                LinkView newLinkView =
                        Activator.CreateInstance(
                            currentLinkType.LinkTypeDefinition.ViewRuntimeType,
                            new object[] { this, startPoint } )
                        as LinkView;
                // Hidden from hit testing, so the mouse reaches the nodes beneath the link while
                // it is being dragged.
                newLinkView.IsHitTestVisible = false;

                // add it to the editor's child canvas depending on the link host type...
                switch(currentLinkType.LinkTypeDefinition.HostType)
                {
                    case DrawingHostType.InternalElement:
                        this.ElementItemsControlPart.DrawingCanvasPart.Children.Add(newLinkView);
                        break;
                    case DrawingHostType.ExternalLink:
                        this.Editor.RootCanvasPart.Children.Add(newLinkView);
                        break;
                    default:
                        this.ElementItemsControlPart.DrawingCanvasPart.Children.Add(newLinkView);
                        break;
                }

                // ... and link layout behaviour
                switch(currentLinkType.LinkTypeDefinition.CreationLayoutType)
                {
                    // Any layout type other than Orthogonal gets a straight-line layouter.
                    case LinkLayoutType.StraightLine:
                        newLinkView.Layouter = new StraightLineLinkLayouter();
                        break;
                    case LinkLayoutType.Orthogonal:
                        newLinkView.Layouter = new OrthogonalLinkLayouter();
                        break;
                    default:
                        newLinkView.Layouter = new StraightLineLinkLayouter();
                        break;
                }

                // The dragged view and its source are kept here so that
                // DrawingCanvasPart_MouseMove can lay the view out and EndLinkView or the canvas
                // mouse-up can finish or discard it.
                this.draggedLinkView = newLinkView;
                this.draggedLinkViewSourceNode = sourceNode;
                Messenger.Default.Send(new LinkViewStartedEventArgs(this.GraphVM));
            }
        }

        /// <summary>
        /// End a link view at the parametrized position over the given node view, also...
        /// store the link view an the link end point references
        /// </summary>
        /// <param name="endPoint"></param>
        /// <param name="targetNode"></param>
        public void EndLinkView(Point endPoint, NodeView targetNode)
        {
            // must be followed by element mouse up
            this.draggedLinkViewTargetNode = targetNode;

            // Assumes StartLinkView has set a source node and that targetNode is not null.
            this.draggedLinkViewSourceNode.IsConnecting = false;
            this.draggedLinkViewTargetNode.IsConnecting = false;

            #region LinkView Handling on main ItemsCollection
            // The temporary view is removed from the canvas that matches the current drawing host;
            // from the root canvas only while the AddLink tool is active.
            if (this.Editor.CurrentDrawingHost == DrawingHostType.InternalElement)
            {
                this.ElementItemsControlPart.DrawingCanvasPart.Children.Remove(this.draggedLinkView);
            }
            else if (this.Editor.CurrentDrawingHost == DrawingHostType.ExternalLink &&
                        this.Editor.ToolBarPart.CurrentToolType == ToolType.AddLink)
            {
                this.Editor.RootCanvasPart.Children.Remove(this.draggedLinkView);
            }
            #endregion

            // With the AddLink tool the link type comes from the toolbar; otherwise it comes from
            // DraggedLinkType, set by whoever started the drag.
            LinkType dragLinkType;
            if (this.Editor.ToolBarPart.CurrentToolType == ToolType.AddLink)
            {
                dragLinkType = this.Editor.ToolBarPart.CurrentElementType as LinkType;
            }
            else
            {
                dragLinkType = this.DraggedLinkType;
            }

            // The create request carries the graph, both nodes' view models and the link type; the
            // temporary view is not reused.
            Messenger.Default.Send(
                new CreateLinkEventArgs(
                    this.GraphVM,
                    this.draggedLinkViewSourceNode.Node,
                    this.draggedLinkViewTargetNode.Node,
                    dragLinkType)
                );

            // Node flags are cleared before the references are nulled, because both steps need the
            // nodes.
            this.draggedLinkType = null;
            this.draggedLinkView = null;
            this.draggedLinkViewSourceNode.IsSourceNodeOfDraggedLink = false;
            this.draggedLinkViewTargetNode.IsTargetNodeOfDraggedLink = false;
            this.draggedLinkViewSourceNode = null;
            this.draggedLinkViewTargetNode = null;
            this.draggingLinkView = false;

            // The drawing host always goes back to InternalElement, so the next link starts from
            // the default host.
            this.Editor.CurrentDrawingHost = DrawingHostType.InternalElement;

            // Reset the current tool to default (select)
            EditorToolsVM editorTools = this.Editor.ModelVM.Tools;
            // Every completed link switches the tool back to Select.
            Messenger.Default.Send(new SetCurrentToolEventArgs(editorTools, ToolType.Select));

            Messenger.Default.Send<LinkViewEndedEventArgs>(new LinkViewEndedEventArgs(this.GraphVM));
        }

        /// <summary>
        /// update all nodes' anchor points, i.e. for ensuring link end poins
        /// are assigned to their current node's anchor values
        /// </summary>
        public void UpdateAllAnchorTerminalPoints()
        {
            // Unlike UpdateInternalAnchorTerminalPoints, this includes external and not-yet-loaded
            // node views.
            foreach (NodeView nodeView in this.NodeViews)
            {
                nodeView.UpdateAnchorTerminalPoints();
            }
        }

        /// <summary>
        /// Sleeps on a new background thread, so the UI thread is not blocked, then marshals the
        /// update back through the Dispatcher. A delay of 0 still posts asynchronously, -1 makes
        /// Thread.Sleep wait forever, and other negative values make it throw.
        /// </summary>
        internal void UpdateAllAnchorTerminalPointsAfterDelay(int delay)
        {
            Thread waitAndAct = new Thread(new ParameterizedThreadStart(this.PostponedAnchorUpdate));
            waitAndAct.Start(delay);
        }

        private void PostponedAnchorUpdate(object parameter)
        {
            int delay = (int)parameter;
            Thread.Sleep(delay);
            this.Dispatcher.BeginInvoke(() =>
            {
                this.UpdateAllAnchorTerminalPoints();
            });
        }

        /// <summary>
        /// update all node views that are hosted by internal canvas,
        /// i.e. for ensuring link end poins are assigned to their current
        /// node's anchor values
        /// </summary>
        public void UpdateInternalAnchorTerminalPoints()
        {
            // nodes that are not loaded (ActualWidth 0) need no update of their anchor terminal points
            foreach (NodeView nodeView in this.NodeViews)
            {
                // Nodes whose type has host type ExternalNode are excluded as well, whatever
                // canvas they currently sit on.
                if (nodeView.ActualWidth > 0 && nodeView.Node.Node.Type.NodeTypeDefinition.HostType != DrawingHostType.ExternalNode)
                {
                    nodeView.UpdateAnchorTerminalPoints();
                }
            }
        }

       
        /// <summary>
        /// moves all target end points to new x position
        /// </summary>
        /// <param name="x"></param>
        public void MoveTargetAnchorTerminalPointsX(double x)
        {
            // Keeps each link's current end Y, like HideTargetSymbols, but leaves target symbols
            // visible.
            foreach (LinkView linkView in LinkViews)
            {
                linkView.TargetAnchor.TerminalPoint = new Point(x, linkView.EndPoint.Y);
            }
        }

        /// <summary>
        /// Zeroing the container's minimum sizes lets a resize shrink below template minimums.
        /// Setting MouseDownOnElement stops the Select tool's canvas mouse-up from clearing focus,
        /// and a non-null ResizeStartInfo also stops a canvas mouse-down from starting a drawn
        /// node.
        /// </summary>
        internal void InitializeResize(ResizeInfo startInfo)
        {
            this.ResizeStartInfo = startInfo;
            this.ResizeStartInfo.DrawnNodeView.ResizableContainerPart.MinHeight = 0;
            this.ResizeStartInfo.DrawnNodeView.ResizableContainerPart.MinWidth = 0;
            this.MouseDownOnElement = true;
        }

        /// <summary>
        /// The message receives the info before it is cleared here.
        /// </summary>
        internal void FinalizeResize()
        {
            Messenger.Default.Send(new ResizeFinishedEventArgs(this, this.ResizeStartInfo));
            this.ResizeStartInfo = null;
        }

        /// <summary>
        /// Non-null while a drawn-node creation or a resize is in progress; handlers check it to
        /// decide whether there is an action to finish.
        /// </summary>
        internal ResizeInfo ResizeStartInfo;

        /// <summary>
        /// Mouse down on drawing canvas:
        /// - initialize for resizing when add node tool currently selected,
        /// - send execute event for currently selected tool
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DrawingCanvasPart_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marked handled so the mouse-down is not processed again by ancestors.
            e.Handled = true;

            this.isUserActive = true;

            ToolType currentToolType = this.Editor.ToolBarPart.CurrentToolType;

            this.drawingCanvasMouseDownX = e.GetPosition(this.ElementItemsControlPart.DrawingCanvasPart).X;
            this.drawingCanvasMouseDownY = e.GetPosition(this.ElementItemsControlPart.DrawingCanvasPart).Y;

            // A node tool button takes precedence: while one is set, the Pan branch below is not
            // reached even if the current tool is Pan.
            if (this.Editor.ToolBarPart.CurrentNodeToolButton != null && this.ResizeStartInfo == null)
            {
                // In Draw mode a temporary view, built through the constructor that takes a bool,
                // is placed at the click plus the type's position offset; with a click at (100,
                // 50) and offsets (-10, -5) the creation point is (90, 45). ApplyTemplate runs at
                // once so ResizableContainerPart exists before the first mouse move resizes it.
                if (this.Editor.ToolBarPart.CurrentNodeToolButton.NodeCreationMode == NodeCreationMode.Draw)
                {
                    Messenger.Default.Send(new ClearFocusEventArgs(true));

                    NodeType currentNodeType = this.Editor.ToolBarPart.CurrentElementType as NodeType;
                    NodeView drawnNodeView = Activator.CreateInstance(currentNodeType.NodeTypeDefinition.ViewRuntimeType, new object[] { true }) as NodeView;
                    this.ElementItemsControlPart.DrawingCanvasPart.Children.Add(drawnNodeView);
                    drawnNodeView.ApplyTemplate();
                    Point nodeCreationPoint = new Point(
                                                        drawingCanvasMouseDownX + currentNodeType.NodeTypeDefinition.PositionOffsetX,
                                                        drawingCanvasMouseDownY + currentNodeType.NodeTypeDefinition.PositionOffsetY);
                    Canvas.SetZIndex(drawnNodeView, currentNodeType.NodeTypeDefinition.ZLevel);
                    Canvas.SetLeft(drawnNodeView, nodeCreationPoint.X);
                    Canvas.SetTop(drawnNodeView, nodeCreationPoint.Y);

                    drawnNodeView.SelectionState = SelectionState.SelectedDragged;

                    this.ResizeStartInfo = new ResizeInfo(drawnNodeView, currentNodeType, nodeCreationPoint);

                    // attach handler for tracking mouse move anywhere on the canvas during the resize action
                    this.ElementItemsControlPart.DrawingCanvasPart.MouseMove += drawnNodeView_MouseMovedAnywhere;
                }
                else
                {
                    // Other creation modes execute the current tool at the click position straight
                    // away, with an empty string argument.
                    Messenger.Default.Send(
                        new ExecuteCurrentToolEventArgs(
                            this.GraphVM,
                            string.Empty,
                            drawingCanvasMouseDownX,
                            drawingCanvasMouseDownY)
                    );
                }
            }
            else if (currentToolType == ToolType.Pan)
            {
                // Links and a visible link stub are hidden for the pan, and both the scroll
                // offsets and the mouse position relative to the scroll viewer are recorded as the
                // base for DrawingCanvasPart_MouseMove.
                this.panning = true;
                Messenger.Default.Send(new HideLinksEventArgs());
                if (this.Editor.LinkViewStub != null && this.Editor.LinkViewStub.Visibility == Visibility.Visible)
                {
                    this.Editor.LinkViewStub.Visibility = Visibility.Collapsed;
                }
                startScrollOffsetX = this.Editor.ScrollViewerPart.HorizontalOffset;
                startScrollOffsetY = this.Editor.ScrollViewerPart.VerticalOffset;
                startScrollViewerX = e.GetPosition(this.Editor.ScrollViewerPart).X;
                startScrollViewerY = e.GetPosition(this.Editor.ScrollViewerPart).Y;
            }
        }

        /// <summary>
        /// this eventhandler tracks mouse movement anywhere on canvas during drawing
        /// the node that has been "drawn". it resizes the node view being drawn
        /// within its minimal and maximal sizes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void drawnNodeView_MouseMovedAnywhere(object sender, MouseEventArgs e)
        {
            // Builds the node rectangle from the creation point and the mouse plus type offset
            // minus ResizeOffset. A MovePointX or MovePointY of zero or more pins that coordinate
            // instead of following the mouse. The rectangle is clipped to the container, then
            // clamped to the minimum size and the maximum width, and applied to the view's
            // position and container size.
            if (this.ResizeStartInfo != null )
            {
                double x = e.GetPosition(this.ElementItemsControlPart.DrawingCanvasPart).X;
                double y = e.GetPosition(this.ElementItemsControlPart.DrawingCanvasPart).Y;


                Point p2 = new Point(
                                x + this.ResizeStartInfo.DrawnNodeType.NodeTypeDefinition.PositionOffsetX - this.ResizeStartInfo.ResizeOffset.X,
                                y + this.ResizeStartInfo.DrawnNodeType.NodeTypeDefinition.PositionOffsetY - this.ResizeStartInfo.ResizeOffset.Y);

                if (this.ResizeStartInfo.MovePointX >= 0)
                {
                    p2.X = this.ResizeStartInfo.MovePointX;
                }
                if (this.ResizeStartInfo.MovePointY >= 0)
                {
                    p2.Y = this.ResizeStartInfo.MovePointY;
                }
 
            
                // By default the whole canvas at scale 1 is the container; nodes that have a Node
                // and a child type other than None use the ContainerRect stored in
                // ResizeStartInfo.
                Rect containerRect = new Rect(
                                            0.0,
                                            0.0,
                                            this.ElementItemsControlPart.CanvasWidthAtScale1,
                                            this.ElementItemsControlPart.CanvasHeightAtScale1);

                if (this.ResizeStartInfo.DrawnNodeView.Node != null && this.ResizeStartInfo.DrawnNodeType.NodeTypeDefinition.ChildType != ChildNodeType.None)
                {
                    containerRect = this.ResizeStartInfo.ContainerRect;
                }
                    

                Rect drawnRect = this.CalculateNodeRect(
                                            this.ResizeStartInfo.NodeCreationPoint,
                                            p2,
                                            containerRect);

                // When the dragged rectangle lies wholly outside the container, Intersect turns it
                // into Rect.Empty and this move is ignored.
                if (drawnRect == Rect.Empty)
                {
                    return;
                }

                // The node's own GetMinWidth and GetMinHeight override the type's minimums when
                // the view has a Node.
                double minWidth = this.ResizeStartInfo.DrawnNodeType.NodeTypeDefinition.MinWidth;
                if (this.ResizeStartInfo.DrawnNodeView.Node != null)
                {
                    minWidth = this.ResizeStartInfo.DrawnNodeView.Node.GetMinWidth();
                }

                double minHeight = this.ResizeStartInfo.DrawnNodeType.NodeTypeDefinition.MinHeight;
                if (this.ResizeStartInfo.DrawnNodeView.Node != null)
                {
                    minHeight = this.ResizeStartInfo.DrawnNodeView.Node.GetMinHeight();
                }

                double maxWidth = this.ResizeStartInfo.MaxWidth;

                // Minimums are applied before the maximum width, so if MaxWidth is below the
                // minimum width the maximum wins.
                drawnRect.Height = Math.Max(drawnRect.Height, minHeight);
                drawnRect.Width = Math.Max(drawnRect.Width, minWidth);
                drawnRect.Width = Math.Min(drawnRect.Width, maxWidth);
                // With West resizing the left edge moves, so X is capped at the container's right
                // minus the minimum width; with a right edge of 500 and a minimum width of 60, X
                // stays at or below 440.
                if (this.ResizeStartInfo.DrawnNodeView.Node != null && this.ResizeStartInfo.DrawnNodeView.Node.HorizontalResizeDirection == OrthogonalDirection.West)
                {
                    double maxX = containerRect.Right - minWidth;
                    drawnRect.X = Math.Min(drawnRect.X, maxX);
                }
                // As in node_Move, a view hosted through a ContentPresenter is positioned by its
                // presenter, otherwise by itself.
                if (this.ResizeStartInfo.DrawnNodeView.ContentPresenter != null)
                {
                    Canvas.SetLeft(this.ResizeStartInfo.DrawnNodeView.ContentPresenter, drawnRect.X);
                    Canvas.SetTop(this.ResizeStartInfo.DrawnNodeView.ContentPresenter, drawnRect.Y);
                }
                else
                {
                    Canvas.SetLeft(this.ResizeStartInfo.DrawnNodeView, drawnRect.X);
                    Canvas.SetTop(this.ResizeStartInfo.DrawnNodeView, drawnRect.Y);
                }

                this.ResizeStartInfo.DrawnNodeView.ResizableContainerPart.Height = drawnRect.Height;
                this.ResizeStartInfo.DrawnNodeView.ResizableContainerPart.Width = drawnRect.Width;

                // While all links are shown, links attached to the children of a composite node,
                // or to the siblings of a child node, follow the new size.
                if (this.Editor.ModelVM.ShowAllLinks)
                {
                    if (this.ResizeStartInfo.DrawnNodeView.Node is CompositeNodeVM)
                    {
                        this.UpdateChildAnchorTerminalPoints(this.ResizeStartInfo.DrawnNodeView.Node as CompositeNodeVM);
                    }
                    else if (this.ResizeStartInfo.DrawnNodeView.Node is ChildNodeVM)
                    {
                        this.UpdateSiblingAnchorTerminalPoints(this.ResizeStartInfo.DrawnNodeView.Node as ChildNodeVM);
                    }
                }
            }
        }

        /// <summary>
        /// Orders the two corners, so dragging up and left also works: (90, 45) and (40, 145) give
        /// X 40, Y 45, width 50, height 100. Intersect then clips the result to the container or
        /// turns it into Rect.Empty when they do not overlap.
        /// </summary>
        private Rect CalculateNodeRect(Point p1, Point p2, Rect containerRect)
        {
            double x = Math.Min(p1.X, p2.X);
            double y = Math.Min(p1.Y, p2.Y);

            double right = Math.Max(p1.X, p2.X);
            double bottom = Math.Max(p1.Y, p2.Y);

            Rect outRect =
                new Rect(x, y, right - x, bottom - y);

            outRect.Intersect(containerRect);
            return outRect;
        }

        /// <summary>
        /// Drawing canvas mouse move eventhandler for dragging a new link and for panning
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DrawingCanvasPart_MouseMove(object sender, MouseEventArgs e)
        {
            // With the AddLink tool on the internal host, the dragged link is laid out from its
            // initial start to the mouse. While panning, the new offset is the start offset minus
            // the mouse delta, clamped to 0 to ScrollableWidth/Height; a start offset of 200 with
            // the mouse moved 50 to the left gives 250.
            ToolType currentToolType = this.Editor.ToolBarPart.CurrentToolType;
            if (currentToolType == ToolType.AddLink &&
                this.Editor.CurrentDrawingHost == DrawingHostType.InternalElement)
            {
                if (this.draggedLinkView != null)
                {
                    Point p = e.GetPosition(this.ElementItemsControlPart.DrawingCanvasPart);
                    draggedLinkView.Layouter.Layout(
                        draggedLinkView,
                        draggedLinkView.InitialStartPoint,
                        p);
                }
            }
            else if (currentToolType == ToolType.Pan && this.panning)
            {
                bool scrolled = false;
                double scrollViewerCurrentX = e.GetPosition(this.Editor.ScrollViewerPart).X;
                double scrollViewerCurrentY = e.GetPosition(this.Editor.ScrollViewerPart).Y;
                double scrollViewerDeltaX = scrollViewerCurrentX - startScrollViewerX;
                double scrollViewerDeltaY = scrollViewerCurrentY - startScrollViewerY;
                double newScrollOffsetX = Math.Min(startScrollOffsetX - scrollViewerDeltaX, this.Editor.ScrollViewerPart.ScrollableWidth);
                double newScrollOffsetY = Math.Min(startScrollOffsetY - scrollViewerDeltaY, this.Editor.ScrollViewerPart.ScrollableHeight);
                newScrollOffsetX = Math.Max(newScrollOffsetX, 0.0);
                newScrollOffsetY = Math.Max(newScrollOffsetY, 0.0);
                if (this.Editor.ScrollViewerPart.HorizontalOffset != newScrollOffsetX)
                {
                    this.Editor.ScrollViewerPart.ScrollToHorizontalOffset(newScrollOffsetX);
                    scrolled = true;
                }
                if (this.Editor.ScrollViewerPart.VerticalOffset != newScrollOffsetY)
                {
                    this.Editor.ScrollViewerPart.ScrollToVerticalOffset(newScrollOffsetY);
                    scrolled = true;
                }
                // Anchors are recomputed only when an offset actually changed.
                if (scrolled)
                {
                    this.UpdateInternalAnchorTerminalPoints();
                }
            }
        }

        /// <summary>
        /// Finishes a drawn node whatever the current tool is, whenever ResizeStartInfo is set.
        /// </summary>
        public void OnRootCanvasPart_MouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // finalize potentially resized node 
            if (this.ResizeStartInfo != null)
            {
                this.FinalizeNodeCreation();
            }
        }

        /// <summary>
        /// Leaving the canvas ends an action as a mouse-up would: it stops panning and restores
        /// links, finishes a drawn node under AddNode, or, under Select, finishes the drag or
        /// resize of the node whose view model the graph reports as dragged or resized, with
        /// dragging checked first.
        /// </summary>
        public void DrawingCanvasPart_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.Editor.ToolBarPart.CurrentToolType == ToolType.Pan && this.panning)
            {
                this.panning = false;
                Messenger.Default.Send(new ShowLinksEventArgs());
                this.Dispatcher.BeginInvoke(() =>
                {
                    this.UpdateInternalAnchorTerminalPoints();
                    this.Editor.RefreshLinkViewStub();
                    this.Editor.RepositionLinkViewStub();
                });
            }
            else
            if (this.Editor.ToolBarPart.CurrentToolType == ToolType.AddNode)
            {
                // finalize potentially resized node 
                if (this.ResizeStartInfo != null)
                {
                    this.FinalizeNodeCreation();
                }
            }
            else if (this.Editor.ToolBarPart.CurrentToolType == ToolType.Select)
            {
                if (this.GraphVM.DraggedElement != null && this.GraphVM.DraggedElement is NodeVM)
                {
                    NodeVM currentNodeVM = this.GraphVM.DraggedElement as NodeVM;
                    NodeView potentiallyDragedNodeView = this.GetNodeView(currentNodeVM);
                    if (potentiallyDragedNodeView != null)
                    {
                        potentiallyDragedNodeView.FinalizeDrag(null);
                    }
                }
                else if (this.GraphVM.ResizedElement != null && this.GraphVM.ResizedElement is NodeVM)
                {
                    NodeVM currentNodeVM = this.GraphVM.ResizedElement as NodeVM;
                    NodeView potentiallyDragedNodeView = this.GetNodeView(currentNodeVM);
                    if (potentiallyDragedNodeView != null)
                    {
                        potentiallyDragedNodeView.FinalizeResize(this.ResizeStartInfo.DraggedResizeHandle);
                    }
                }
            }
        }

        /// <summary>
        /// Matches on the view model by reference and returns null when no registered view wraps
        /// it.
        /// </summary>
        private NodeView GetNodeView(NodeVM wrappedNodeVM)
        {
            NodeView result = null;
            foreach (NodeView nodeView in this.NodeViews)
            {
                if (object.ReferenceEquals(nodeView.Node, wrappedNodeVM))
                {
                    result = nodeView;
                    break;
                }

            }
            return result;
        }

        /// <summary>
        /// send execute event for currently selected tool on
        /// button "up" over the drawing canvas after clicking
        /// it with mouse. this also finalizes a resize action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DrawingCanvasPart_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Under Select a click that began on an element is left alone, while a click on empty
            // canvas focuses this view and broadcasts ClearFocus. Under AddLink a link released
            // without a target node is discarded and the tool reset. The zoom tools zoom around
            // the release point, Pan ends panning, and any other tool finishes a drawn node.
            double upX = e.GetPosition(this.ElementItemsControlPart.DrawingCanvasPart).X;
            double upY = e.GetPosition(this.ElementItemsControlPart.DrawingCanvasPart).Y;

            ToolType currentToolType = this.Editor.ToolBarPart.CurrentToolType;

            if (currentToolType == ToolType.Select)
            {
                if (this.MouseDownOnElement)
                {
                    return;
                }

                this.Focus();

                Messenger.Default.Send(new ClearFocusEventArgs(true));
                return;
            }
            else if (currentToolType == ToolType.AddLink && this.Editor.CurrentDrawingHost == DrawingHostType.InternalElement)
            {
                if (this.draggedLinkView != null && this.DraggedLinkViewTargetNode == null)
                {
                    this.ElementItemsControlPart.DrawingCanvasPart.Children.Remove(this.draggedLinkView);
                    this.draggedLinkViewSourceNode.IsConnecting = false;
                    this.draggedLinkView = null;
                    this.draggedLinkViewSourceNode = null;

                    // Reset the current tool to default (select)
                    EditorToolsVM editorTools = this.Editor.ModelVM.Tools;
                    Messenger.Default.Send(new SetCurrentToolEventArgs(editorTools, ToolType.Select));
                }
            }
            else if (currentToolType == ToolType.ZoomIn)
            {
                // Zoom only goes ahead when the scale transform exists and the toolbar's zoom
                // button is enabled.
                if (this.ElementItemsControlPart.ScaleTransformPart != null && this.Editor.ToolBarPart.ZoomInToolButton.IsEnabled)
                {
                    this.MouseDownOnElement = true;
                    Messenger.Default.Send(new ZoomEventArgs(this.Editor.ModelVM, this.GraphVM, ZoomType.ZoomIn, new Point(upX, upY), true));
                }
            }
            else if (currentToolType == ToolType.ZoomOut)
            {
                if (this.ElementItemsControlPart.ScaleTransformPart != null && this.Editor.ToolBarPart.ZoomOutToolButton.IsEnabled)
                {
                    this.MouseDownOnElement = true;
                    Messenger.Default.Send(new ZoomEventArgs(this.Editor.ModelVM, this.GraphVM, ZoomType.ZoomOut, new Point(upX, upY), true));
                }
            }
            else if (currentToolType == ToolType.Pan)
            {
                this.panning = false;
                Messenger.Default.Send(new ShowLinksEventArgs());
                this.Dispatcher.BeginInvoke(() =>
                {
                    this.UpdateInternalAnchorTerminalPoints();
                    this.Editor.RepositionLinkViewStub();
                    this.Editor.RefreshLinkViewStub();
                });
            }
            else
            {
                if (this.ResizeStartInfo != null)
                {
                    this.FinalizeNodeCreation();
                }
            }
        }

        /// <summary>
        /// The drawn view is only a preview: it is removed and its position and container size are
        /// read and sent as a create request together with the node type, graph and creation mode.
        /// The canvas attached properties stay readable after the view has been removed.
        /// </summary>
        private void FinalizeNodeCreation()
        {
            if (this.ResizeStartInfo != null && this.ResizeStartInfo.DrawnNodeView != null)
            {
                // remove drag handler
                this.ElementItemsControlPart.DrawingCanvasPart.MouseMove -= drawnNodeView_MouseMovedAnywhere;

                // remove handled "draw" node from canvas
                this.ElementItemsControlPart.DrawingCanvasPart.Children.Remove(this.ResizeStartInfo.DrawnNodeView);

                // evaluate current values...
                double x = Canvas.GetLeft(this.ResizeStartInfo.DrawnNodeView);
                double y = Canvas.GetTop(this.ResizeStartInfo.DrawnNodeView);
                double width = this.ResizeStartInfo.DrawnNodeView.ResizableContainerPart.Width;
                double height = this.ResizeStartInfo.DrawnNodeView.ResizableContainerPart.Height;

                CreateNodeEventArgs ea =
                        new CreateNodeEventArgs(
                                this.ResizeStartInfo.DrawnNodeType,
                                this.GraphVM,
                                x,
                                y,
                                width,
                                height,
                                this.Editor.ToolBarPart.CurrentNodeToolButton.NodeCreationMode);
                // and send it to VM. also reset the resize start info
                Messenger.Default.Send(ea);
                this.ResizeStartInfo = null;
            }
        }

        /// <summary>
        /// NodeView Eventhandler. Also for LinkViews
        /// Just for focusing a ElementView after clicking on it
        /// </summary>
        /// <param name="elementView"></param>
        /// <param name="e"></param>
        private void element_MouseDownElement(ElementView elementView, MouseButtonEventArgs e)
        {
            // Records that the press began on an element, which
            // DrawingCanvasPart_MouseLeftButtonUp checks under the Select tool.
            this.MouseDownOnElement = true;
        }

        /// <summary>
        /// NodeView Eventhandler. Also for LinkViews
        /// </summary>
        /// <param name="elementView"></param>
        /// <param name="e"></param>
        private void element_MouseUpElement(ElementView element, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// eventhandler for handling node move (node view dragging),
        /// i.e. for "wandering" node's content within the drawing surface.
        /// </summary>
        /// <param name="nodeView"></param>
        /// <param name="e"></param>
        protected virtual void node_Move(NodeView nodeView, MoveEventArgs e)
        {
            // The new position is the start position plus the mouse delta divided by the canvas
            // scale and rounded with Math.Round's default to-even rule: at scale 2 a delta of 25
            // gives 12.5, rounded to 12. The position is then either clamped into Confinement or,
            // with no confinement or the root canvas as confinement, moved onto the root canvas.
            if (nodeView != null)
            {
                // evaluate delta modulated by the canvas' translation transform
                double deltaLeft = e.StartCanvasLeft + Math.Round(e.MouseDeltaX / CanvasScaleTransform.ScaleX);
                double deltaTop = e.StartCanvasTop + Math.Round(e.MouseDeltaY / CanvasScaleTransform.ScaleY);

                if (this.Confinement == this.Editor.RootCanvasPart ||
                        this.Confinement == null)
                {
                    // On the first move the node is lifted from the drawing canvas onto the root
                    // canvas and given the canvas scale, so it keeps its on-screen size; its root
                    // and drawing-canvas start positions are kept for later moves and for
                    // node_Drop.
                    if (nodeView.HostCanvas == this.ElementItemsControlPart.DrawingCanvasPart)
                    {
                        Point requestedRootCanvasPosition = this.Editor.GetRootCanvasPosition(nodeView);
                        this.rootStartCanvasLeft = requestedRootCanvasPosition.X;
                        this.rootStartCanvasTop = requestedRootCanvasPosition.Y;
                        this.dragStartCanvasLeft = e.StartCanvasLeft;
                        this.dragStartCanvasTop = e.StartCanvasTop;
                        this.ElementItemsControlPart.DrawingCanvasPart.Children.Remove(nodeView);

                        nodeView.NodeScaleTransform.ScaleX = CanvasScaleTransform.ScaleX;
                        nodeView.NodeScaleTransform.ScaleY = CanvasScaleTransform.ScaleY;

                        this.Editor.RootCanvasPart.Children.Add(nodeView);
                    }

                    // On the root canvas the raw mouse delta is added to the root start position,
                    // without division by the canvas scale.
                    deltaLeft = this.rootStartCanvasLeft + e.MouseDeltaX;
                    deltaTop = this.rootStartCanvasTop + e.MouseDeltaY;
                }
                else
                {
                    double maxLeft = 0.0;
                    double maxTop = 0.0;
                    double minLeft = 0.0;
                    double minTop = 0.0;
                    if (this.Confinement == this.ElementItemsControlPart.DrawingCanvasPart)
                    {

                        // The drawing canvas limit is its actual size divided by the scale minus
                        // the node size: 1000 wide at scale 2 with an 80-wide node gives a maximum
                        // left of 420, and the minimum stays 0.
                        maxLeft = Math.Round(this.ElementItemsControlPart.DrawingCanvasPart.ActualWidth / CanvasScaleTransform.ScaleX) - nodeView.ActualWidth;
                        maxTop = Math.Round(this.ElementItemsControlPart.DrawingCanvasPart.ActualHeight / CanvasScaleTransform.ScaleY) - nodeView.ActualHeight;

                    }
                    else
                    {
                        // Any other confinement element limits the node to its own canvas
                        // rectangle, from its Left/Top to Left/Top plus its actual size.
                        maxLeft = Canvas.GetLeft(this.Confinement) + this.Confinement.ActualWidth - nodeView.ActualWidth;
                        maxTop = Canvas.GetTop(this.Confinement) + this.Confinement.ActualHeight - nodeView.ActualHeight;
                        minLeft = Canvas.GetLeft(this.Confinement);
                        minTop = Canvas.GetTop(this.Confinement);
                    }

                    deltaLeft = Math.Min(maxLeft, deltaLeft);
                    deltaLeft = Math.Max(minLeft, deltaLeft);
                    deltaTop = Math.Min(maxTop, deltaTop);
                    deltaTop = Math.Max(minTop, deltaTop);
                }

                // The position goes on the ContentPresenter when one hosts the node on the drawing
                // canvas, because items control containers are what the canvas lays out.
                // Otherwise it goes on the node view.
                if (nodeView.ContentPresenter != null && nodeView.HostCanvas != this.Editor.RootCanvasPart)
                {
                    Canvas.SetLeft(nodeView.ContentPresenter, deltaLeft);
                    Canvas.SetTop(nodeView.ContentPresenter, deltaTop);
                }
                else
                {
                    Canvas.SetLeft(nodeView, deltaLeft);
                    Canvas.SetTop(nodeView, deltaTop);
                }
                // While all links are shown, moving a composite node also refreshes the anchors of
                // its child node views.
                if (nodeView.Node is CompositeNodeVM && this.Editor.ModelVM.ShowAllLinks)
                {
                    this.UpdateChildAnchorTerminalPoints(nodeView.Node as CompositeNodeVM);
                }
            }
        }

        /// <summary>
        /// Refreshes the anchors of every registered view whose ChildNodeVM has this composite as
        /// Parent.
        /// </summary>
        protected void UpdateChildAnchorTerminalPoints(CompositeNodeVM compNodeVM)
        {
            List<NodeView> childNodeViews = this.FindChildNodeViews(compNodeVM);
            foreach (NodeView nodeView in childNodeViews)
            {
                nodeView.UpdateAnchorTerminalPoints();
            }
        }

        /// <summary>
        /// The siblings include the child's own view, since it has the same Parent.
        /// </summary>
        protected void UpdateSiblingAnchorTerminalPoints(ChildNodeVM childNodeVM)
        {
            List<NodeView> childNodeViews = this.FindSiblingNodeViews(childNodeVM);
            foreach (NodeView nodeView in childNodeViews)
            {
                nodeView.UpdateAnchorTerminalPoints();
            }
        }

        /// <summary>
        /// Linear scan of NodeViews; views without a ChildNodeVM are skipped.
        /// </summary>
        private List<NodeView> FindChildNodeViews(CompositeNodeVM compNodeVM)
        {

            List<NodeView> childNodes = new List<NodeView>();

            foreach (NodeView childNodeView in this.NodeViews)
            {
                if (childNodeView.Node is ChildNodeVM)
                {
                    ChildNodeVM child = childNodeView.Node as ChildNodeVM;
                    if (child.Parent == compNodeVM)
                    {
                        childNodes.Add(childNodeView);
                    }
                }
            }

            return childNodes;
        }

        private List<NodeView> FindSiblingNodeViews(ChildNodeVM childNodeVM)
        {

            List<NodeView> childNodes = new List<NodeView>();

            foreach (NodeView childNodeView in this.NodeViews)
            {
                if (childNodeView.Node is ChildNodeVM)
                {
                    ChildNodeVM child = childNodeView.Node as ChildNodeVM;
                    if (child.Parent == childNodeVM.Parent)
                    {
                        childNodes.Add(childNodeView);
                    }
                }
            }
            return childNodes;
        }

        /// <summary>
        /// Inclusive bounds in drawing-canvas units without scale: on an 800-wide canvas a 100-wide
        /// node may be dropped at a left from 0 to 700.
        /// </summary>
        protected virtual bool CanDropNode(NodeView node, double canvasLeft, double canvasTop)
        {
            bool result = false;

            double minLeft = 0.0;
            double minTop = 0.0;
            double maxLeft = this.ElementItemsControlPart.DrawingCanvasPart.ActualWidth - node.ActualWidth;
            double maxTop = this.ElementItemsControlPart.DrawingCanvasPart.ActualHeight - node.ActualHeight;

            result = canvasLeft >= minLeft &&
                     canvasTop >= minTop &&
                     canvasLeft <= maxLeft &&
                     canvasTop <= maxTop;
            return result;
        }

        private bool CanDropLinkSourceEnd(LinkView link, double canvasLeft, double canvasTop)
        {
            return true;
        }

        private bool CanDropLinkTargetEnd(LinkView link, double canvasLeft, double canvasTop)
        {
            return true;
        }

        /// <summary>
        /// Acts only on nodes that node_Move lifted onto the root canvas. The drop point is
        /// converted to this view's coordinates, and the node returns to the drawing canvas at
        /// scale 1, undoing the scale copied when it was lifted. A valid drop keeps the drop
        /// position and sets the SelectedDragged visual state.
        /// </summary>
        protected virtual void node_Drop(NodeView node, DropEventArgs e)
        {
            if (node != null && node.HostCanvas == this.Editor.RootCanvasPart)
            {
                Point p = this.Editor.GetGraphViewPosition(node, this);
                double dropCanvasLeft = p.X;
                double dropCanvasTop = p.Y;

                // A drop outside the drawing canvas bounds puts the node back on the drawing
                // canvas at its start position, and shows a message.
                if (CanDropNode(node, dropCanvasLeft, dropCanvasTop))
                {
                    this.Editor.RootCanvasPart.Children.Remove(node);

                    Canvas.SetLeft(node, dropCanvasLeft);
                    Canvas.SetTop(node, dropCanvasTop);

                    node.NodeScaleTransform.ScaleX = 1.0;
                    node.NodeScaleTransform.ScaleY = 1.0;

                    this.ElementItemsControlPart.DrawingCanvasPart.Children.Add(node);
                    VisualStateManager.GoToState(node, "SelectedDragged", false);

                }
                else
                {
                    // The node goes back to the drawing-canvas position recorded when node_Move
                    // lifted it.
                    this.Editor.RootCanvasPart.Children.Remove(node);

                    Canvas.SetLeft(node, this.dragStartCanvasLeft);
                    Canvas.SetTop(node, this.dragStartCanvasTop);
                    node.NodeScaleTransform.ScaleX = 1.0;
                    node.NodeScaleTransform.ScaleY = 1.0;
                    this.ElementItemsControlPart.DrawingCanvasPart.Children.Add(node);

                    MessageBox.Show("Node cannot be dropped here!");
                }
            }
        }

        /// <summary>
        /// Unlike node moves, the scaled delta is not rounded, and the end moves only when
        /// Confinement is null or the root canvas.
        /// </summary>
        protected virtual void link_MoveSourceEnd(LinkView link, MoveEventArgs e)
        {
            if (link != null)
            {
                double deltaLeft = e.StartCanvasLeft + (e.MouseDeltaX / this.CanvasScaleTransform.ScaleX);
                double deltaTop = e.StartCanvasTop + (e.MouseDeltaY / this.CanvasScaleTransform.ScaleY);

                if (this.Confinement == this.Editor.RootCanvasPart ||
                        this.Confinement == null)
                {
                    link.StartPoint = new Point(deltaLeft, deltaTop);
                }
            }
        }

        /// <summary>
        /// Same rule as link_MoveSourceEnd, applied to the link's end point.
        /// </summary>
        protected virtual void link_MoveTargetEnd(LinkView link, MoveEventArgs e)
        {
            if (link != null)
            {
                double deltaLeft = e.StartCanvasLeft + (e.MouseDeltaX / this.CanvasScaleTransform.ScaleX);
                double deltaTop = e.StartCanvasTop + (e.MouseDeltaY / this.CanvasScaleTransform.ScaleY);

                if (this.Confinement == this.Editor.RootCanvasPart ||
                        this.Confinement == null)
                {
                    link.EndPoint = new Point(deltaLeft, deltaTop);
                }
            }
        }

        protected virtual void link_DropSourceEnd(LinkView link, DropEventArgs e)
        {
            if (link != null)
            {
                CanDropLinkSourceEnd(link, e.CanvasLeft, e.CanvasTop);
            }
        }

        protected virtual void link_DropTargetEnd(LinkView link, DropEventArgs e)
        {
            if (link != null)
            {
                CanDropLinkTargetEnd(link, e.CanvasLeft, e.CanvasTop);
            }
        }

        #endregion

        #region Private Methods

        #region Adding and removing focus choreography of nodes

        /// <summary>
        /// raised when the selected element view changes to a registered element view
        /// </summary>
        public event SelectedElementViewChangedHandler SelectedElementViewChanged;

        /// <summary>
        /// ContainsValue scans every registered view, so only views registered by key raise the
        /// event; a null new value normally raises nothing.
        /// </summary>
        protected void OnSelectedElementViewChanged(ElementView oldElementView, ElementView newElementView)
        {
            if (this.elementViewsByKey.ContainsValue(newElementView) && this.SelectedElementViewChanged != null)
            {
                SelectedElementViewChangedEventArgs e = new SelectedElementViewChangedEventArgs(oldElementView, newElementView);
                this.SelectedElementViewChanged(this, e);
            }
        }

        /// <summary>
        /// Delegate for an focused element view referencing event,
        /// it is called whenever an element view gains the focus,
        /// i.e. is being clicked
        /// </summary>
        /// <param name="graphView"></param>
        /// <param name="e"></param>
        public delegate void FocusedElementViewChangedHandler(GraphView graphView, FocusedElementViewChangedEventArgs e);

        /// <summary>
        /// delegate for selected element view referencing event, it is called whenever
        /// a link or a node view has been clicked or links or nodes in the model
        /// have been or should be selected, e.g. when the selection-view is changed
        /// </summary>
        /// <param name="graphView"></param>
        /// <param name="e"></param>
        public delegate void SelectedElementViewChangedHandler(GraphView graphView, SelectedElementViewChangedEventArgs e);

        /// <summary>
        /// raised when the focused element view changes to a registered element view
        /// </summary>
        public event FocusedElementViewChangedHandler FocusedElementViewChanged;

        /// <summary>
        /// Same filter as OnSelectedElementViewChanged: views outside ElementViewsByKey, and null,
        /// raise no focus event.
        /// </summary>
        protected void OnFocusedElementViewChanged(ElementView oldElementView, ElementView newElementView)
        {
            if (this.elementViewsByKey.ContainsValue(newElementView) && this.FocusedElementViewChanged != null)
            {
                FocusedElementViewChangedEventArgs e = new FocusedElementViewChangedEventArgs(oldElementView, newElementView);
                this.FocusedElementViewChanged(this, e);
            }
        }
        #endregion
        #endregion
    }
}
