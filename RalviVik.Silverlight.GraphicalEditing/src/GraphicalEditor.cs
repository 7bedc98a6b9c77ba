using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Silverlight.GraphicalEditing
{
    [TemplatePart(Name = "ToolBarPART", Type = typeof(EditorTools))]
    [TemplatePart(Name = "RootCanvasPART", Type = typeof(Canvas))]
    [TemplatePart(Name = "TopRowPART", Type = typeof(RowDefinition))]
    [TemplatePart(Name = "CenterRowPART", Type = typeof(RowDefinition))]
    [TemplatePart(Name = "BottomRowPART", Type = typeof(RowDefinition))]
    [TemplatePart(Name = "LeftColumnPART", Type = typeof(ColumnDefinition))]
    [TemplatePart(Name = "CenterColumnPART", Type = typeof(ColumnDefinition))]
    [TemplatePart(Name = "RightColumnPART", Type = typeof(ColumnDefinition))]

    public class GraphicalEditor : Control
    {
        #region Attributes

        /// <summary>
        /// Collection of node views that belong to the element items control but must not be deleted:
        /// 
        /// Those are node views that are present within workflow connections panel but not workflow shapes panel of the workflow graph.
        /// Both panels contain workflow inboxes!
        /// 
        /// Normally node views are registered and unregistered if or before an element items control and its items are constructed and
        /// destructed. But if workflow inboxes remain in element items control and do not unloaded withthis action, the node views
        /// the inboxes use (which are placed in element items panel!) are unregistered and by this the inboxes use default node views instead
        /// of theirs.
        ///
        /// By placing them in a collection they are not considered anymore when aforementioned actions are performed.
        /// </summary>
        private Dictionary<object, NodeView> externalNodeViews;
        private Dictionary<object, LinkView> externalLinkViews;

        /// <summary>
        /// Means that the element view regitration process is running.
        /// </summary>
        public bool RegisteringElementViews = false;

        #endregion

        #region Properties

        private DrawingHostType currentDrawingHost;
        public DrawingHostType CurrentDrawingHost
        {
            get { return currentDrawingHost; }
            set { currentDrawingHost = value; }
        }

        #region Parts

        private Canvas rootCanvasPart;
        private ColumnDefinition leftColumnPart;
        private ColumnDefinition centerColumnPart;
        private ColumnDefinition rightColumnPart;
        private RowDefinition topRowPart;
        private RowDefinition centerRowPart;
        private RowDefinition bottomRowPart;
        private EditorTools toolBarPart;

        private List<GraphView> graphViews;
        public List<GraphView> GraphViews
        {
            get { return graphViews; }
        }

        public Canvas RootCanvasPart
        {
            get { return rootCanvasPart; }
        }

        private GraphView currentGraphView;
        public GraphView CurrentGraphView
        {
            get { return currentGraphView; }
        }

        private LinkView linkViewStub;
        public LinkView LinkViewStub
        {
            get { return linkViewStub; }
        }

        public ColumnDefinition LeftColumnPart
        {
            get { return leftColumnPart; }
        }

        public ColumnDefinition CenterColumnPart
        {
            get { return centerColumnPart; }
        }

        public ColumnDefinition RightColumnPart
        {
            get { return rightColumnPart; }
        }

        public RowDefinition TopRowPart
        {
            get { return topRowPart; }
        }

        public RowDefinition CenterRowPart
        {
            get { return centerRowPart; }
        }

        public RowDefinition BottomRowPart
        {
            get { return bottomRowPart; }
        }

        public EditorTools ToolBarPart
        {
            get { return toolBarPart; }
        }

        #endregion

        public Point GetRootCanvasPosition(FrameworkElement element)
        {
            GeneralTransform gt = element.TransformToVisual(RootCanvasPart);

            return gt.Transform(new Point(0, 0));
        }

        public Point GetGraphViewPosition(FrameworkElement element, GraphView graphView)
        {
            GeneralTransform gt = element.TransformToVisual(graphView);

            return gt.Transform(new Point(0, 0));
        }
        
        #endregion Properties

        #region Some useful Element Collections

        List<ElementToolButton> GetElementToolButtons()
        {
            List<FrameworkElement> childs = new List<FrameworkElement>();
            ObjectUtilities.GetChildsOfType(rootCanvasPart, childs, typeof(ElementToolButton));

            ElementToolButton elementToolButton;
            List<ElementToolButton> elementToolButtons = new List<ElementToolButton>();

            foreach (FrameworkElement child in childs)
            {
                elementToolButton = child as ElementToolButton;
                string key = elementToolButton.ElementTypeKey;

                if (elementToolButton is NodeToolButton)
                    elementToolButtons.Add(elementToolButton);
                else if (elementToolButton is LinkToolButton)
                    elementToolButtons.Add(elementToolButton);
            }

            return elementToolButtons;
        }

        private List<GraphView> GetGraphViews()
        {
            List<FrameworkElement> childs = new List<FrameworkElement>();
            ObjectUtilities.GetChildsOfType(rootCanvasPart, childs, typeof(GraphView));

            GraphView graphView;
            List<GraphView> graphViews = new List<GraphView>();

            foreach (FrameworkElement child in childs)
            {
                graphView = child as GraphView;
                string key = graphView.GraphTypeKey;
                graphView.Editor = this;
                graphViews.Add(graphView);
            }

            return graphViews;
        }

        #endregion

        #region Constructor

        public GraphicalEditor()
            : base() 
        {
            DefaultStyleKey = typeof(GraphicalEditor);

            graphViews = new List<GraphView>();

            externalNodeViews = new Dictionary<object, NodeView>();
            externalLinkViews = new Dictionary<object, LinkView>();
        }

        #endregion

        #region Dependency properties and handlers

        /// <summary>
        /// True if all element views are created and all elements are placed (elements viewport is known).
        /// </summary>
        public static DependencyProperty ElementViewsRegisteredProperty =
            DependencyProperty.Register("ElementViewsRegistered", typeof(bool), typeof(GraphicalEditor),
            new PropertyMetadata(new PropertyChangedCallback(OnElementViewsRegisteredPropertyChanged)));

        public bool ElementViewsRegistered
        {
            get { return (bool)GetValue(ElementViewsRegisteredProperty); }
            set { SetValue(ElementViewsRegisteredProperty, value); }
        }

        /// <summary>
        /// Handler that is called after the dependency is updated.
        /// </summary>
        private static void OnElementViewsRegisteredPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Sample: nothing done
            GraphicalEditor graphicalEditor = d as GraphicalEditor;
        }

        /// <summary>
        /// If true show all links otherwise do not show any link.
        /// </summary>
        public static DependencyProperty ShowAllLinksProperty =
                  DependencyProperty.Register("ShowAllLinks", typeof(bool), typeof(GraphicalEditor),
                  new PropertyMetadata(new PropertyChangedCallback(OnShowAllLinksPropertyChanged)));

        /// <summary>
        /// If true show all links otherwise do not show any link.
        /// </summary>
        public bool ShowAllLinks
        {
            get { return (bool)GetValue(ShowAllLinksProperty); }
            set { SetValue(ShowAllLinksProperty, value); }
        }

        /// <summary>
        /// Handler that is called after the dependency is updated.
        /// </summary>
        private static void OnShowAllLinksPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GraphicalEditor editor = d as GraphicalEditor;
            bool showAllLinks = (bool)e.NewValue;

            if (showAllLinks == true)
            {
                // If showing all links all anchor terminal points must be updated!
                editor.UpdateAllAnchorTerminalPoints();
            }
        }

        #endregion

        #region Start of graphical element registration

        /// <summary>
        /// Registers and places current graph view's elements which exist externally. 
        /// That is: node views which are not associated to node vms but to their mock node views of the node item containers
        /// shown within element items control.
        /// </summary>
        public void RegisterExternalNodeViews()
        {
            // The derived editor supplies the external node views; the base implementation returns
            // an empty set, so nothing is registered.
            externalNodeViews = GetExternalNodeViews();

            // Add external node views as elements to be registered and placed
            if (externalNodeViews.Count > 0 && !ElementViewsRegistered && !RegisteringElementViews)
            {
                RegisteringElementViews = true;
                RegisterAllElementViews();
                RegisteringElementViews = false;
                // Register external link views
                Dispatcher.BeginInvoke(() => RegisterExternalLinkViews(CurrentGraphView.ExternalLinks));
                // Listeners are told through an aggregated event instead of the
                // ElementViewsRegistered property.
                EventService.Aggregator.GetEvent<ElementViewsRegisteredEvent>().Publish(new ElementViewsRegisteredEventArgs());  // ('ElementViewsRegistered' causes problems => reason is not clear)
                EventService.Aggregator.GetEvent<ZoomEvent>().Publish(new ZoomEventArgs(ZoomType.ZoomToDefault));
            }
        }

        /// <summary>
        /// Registers external link views in editor and attaches them to visual tree.
        /// 
        /// NOTE: 
        /// Must be done here as otherwise they would be added to tree multiple times when e.g. a new graph is created.
        /// => At this time there is only one graph of each graph type but time enough to add link views.
        /// </summary>
        /// <param name="externalLinks">External link view models as binded in the editor services as a dependency property.</param>
        public void RegisterExternalLinkViews(ObservableCollection<LinkVM> externalLinks)
        {
            // First unregister any deactivated link (If there is some visible they will be re-registered later on)
            UnregisterExternalLinkViews();

            // This has to be done separately after all nodes were registered and placed!
            externalLinkViews = new Dictionary<object, LinkView>();

            foreach (LinkVM linkVM in externalLinks)
            {
                RegisterExternalLinkView(linkVM);
            }
        }

        /// <summary>
        /// Re-Registers and re-places current graph view's elements which exist externally. 
        /// That is: node views which are not associated to node vms but to their mock node views of the node item containers
        /// shown within element items control.
        /// </summary>
        public void ReregisterExternalNodeViews()
        {
            // CurrentGraphView must be set; the cast to FrameworkElement is made before any null
            // check.
            GraphVM graphVM = (CurrentGraphView as FrameworkElement).DataContext as GraphVM;

            if (graphVM != null)
            {
                Dictionary<object, NodeView> externalNodeViews = GetExternalNodeViews();
                NodeView externalNodeView;
                ContentPresenter contentPresenter;
                NodeVM nodeVM;

                // Regsiter all currently present externally shown node views by updating thier referenced node models ('externalNodeVMs_MarkedToShow' must have been resettet before!)
                foreach (object key in externalNodeViews.Keys)
                {
                    externalNodeView = externalNodeViews[key];
                    contentPresenter = externalNodeView.ContentPresenter;
                    nodeVM = graphVM.FindExternalNodeVM(key);

                    // Keys with no matching external node model are skipped, and their views keep
                    // their current model.
                    if (nodeVM != null)
                        RegisterElementVM(nodeVM, contentPresenter);
                }

                // The field is replaced only after all views found have been bound to their
                // models.
                this.externalNodeViews = externalNodeViews;
            }
        }

        /// <summary>
        /// Registers all node and link views supported by the editor, connects and places them within the diagram.
        /// Call it after a diagram has been evaluated to a graph view model.
        /// </summary>
        public void NewRegisterElementViews()
        {
            if (CurrentGraphView.DataContext != null)
            {
                // The flag is set only during synchronous registration; external links registered
                // later on the dispatcher run after it has been cleared.
                RegisteringElementViews = true;

                // Deregister elements again
                CurrentGraphView.DeregisterElementViews();

                // External node views are registered by 'RegisterExternalNodeViews()'
                externalNodeViews = GetExternalNodeViews();
                GraphVM graphVM = CurrentGraphView.DataContext as GraphVM;

                // Set node models for external node views
                foreach (object key in externalNodeViews.Keys)
                {
                    NodeView nodeView = externalNodeViews[key];
                    NodeVM nodeVM = graphVM.FindExternalNodeVM(key);

                    if (nodeVM != null)
                    {
                        nodeView.Node = nodeVM;
                        CurrentGraphView.RegisterNodeView(nodeView, nodeView.ContentPresenter);
                    }
                }

                // Registers node views, anchors, and link views within view-port and assigns corrent size
                foreach (ElementVM elementVM in CurrentGraphView.ElementItemsControlPart.Items)
                {
                    RegisterElementVM(elementVM, null);
                }

                // Register external link views
                Dispatcher.BeginInvoke(() => RegisterExternalLinkViews(CurrentGraphView.ExternalLinks));

                RegisteringElementViews = false;

                EventService.Aggregator.GetEvent<ElementViewsRegisteredEvent>().Publish(new ElementViewsRegisteredEventArgs());  // ('ElementViewsRegistered' causes problems => reason is not clear)

                // Register the markers (dots) used to determine where a link has to start
                if (!ElementViewsRegistered)
                {
                    CurrentGraphView.ElementItemsControlPart.InvalidateArrange();
                }

                EventService.Aggregator.GetEvent<ZoomEvent>().Publish(new ZoomEventArgs(ZoomType.ZoomToDefault));
            }
        }

        /// <summary>
        /// Registers all node and link views supported by the editor, connects and places them within the diagram.
        /// Call it after a diagram has been evaluated to a graph view model.
        /// </summary>
        public void RegisterAllElementViews()
        {
            if (CurrentGraphView.DataContext != null)
            {
                // Deregister elements again
                CurrentGraphView.DeregisterElementViews();

                // This call may in turn call RegisterAllElementViews when external node views
                // exist and element views are not yet registered.
                RegisterExternalNodeViews();
                
                GraphVM graphVM = CurrentGraphView.DataContext as GraphVM;

                // Set node models for external node views
                foreach (object key in externalNodeViews.Keys)
                {
                    NodeView nodeView = externalNodeViews[key];
                    NodeVM nodeVM = graphVM.FindExternalNodeVM(key);

                    if (nodeVM != null)
                    {
                        nodeView.Node = nodeVM;
                        CurrentGraphView.RegisterNodeView(nodeView, nodeView.ContentPresenter);
                    }
                }

                // Registers node views, anchors, and link views within view-port and assigns corrent size
                foreach (ElementVM elementVM in CurrentGraphView.ElementItemsControlPart.Items)
                {
                    RegisterElementVM(elementVM, null);
                }

                // Register the markers (dots) used to determine where a link has to start
                if (!ElementViewsRegistered)
                {
                    CurrentGraphView.ElementItemsControlPart.InvalidateArrange();
                }
            }
        }

        /// <summary>
        /// Registers all node and link view instances, connects and places them within diagram.
        /// </summary>
        public void RegisterNewElementViews()
        {
            GraphVM graphVM = CurrentGraphView.GraphVM;

            // Registers node views, anchors, and link views within view-port and assigns corrent size
            foreach (ElementVM elementVM in CurrentGraphView.ElementItemsControlPart.Items)
            {
                // Each new element is registered once: its flag is cleared before it is
                // registered.
                if (elementVM.IsNew)
                {
                    elementVM.IsNew = false;
                    RegisterElementVM(elementVM, null);
                }
            }
        }

        /// <summary>
        /// Unregisters all deleted elements.
        /// </summary>
        public void UnregisterDeletedElementViews()
        {
            // Unregister node and link views specifically to be deleted
            if (CurrentGraphView.ElementItemsControlPart.DeletedElements != null)
            {
                foreach (ElementVM deletedElement in CurrentGraphView.ElementItemsControlPart.DeletedElements)
                {
                    // Clear focus if element to be removed has set it
                    if (CurrentGraphView.SelectedElementView != null)
                    {
                        if (CurrentGraphView.SelectedElementView is NodeView)
                        {
                            NodeView nodeView = CurrentGraphView.SelectedElementView as NodeView;
                            // Node keys are compared with Equals, which compares values, while
                            // link keys use ==, which compares references for object keys.
                            if (nodeView.Node.Key.Equals(deletedElement.Key))
                            {
                                EventService.Aggregator.GetEvent<ClearFocusEvent>().Publish(new ClearFocusEventArgs(true)); // Clear focus (not selection, the deleted view may be still selected!)
                            }
                        }
                        else if (CurrentGraphView.SelectedElementView is LinkView)
                        {
                            LinkView linkView = CurrentGraphView.SelectedElementView as LinkView;
                            if (linkView.Link.Key == deletedElement.Key)
                            {
                                EventService.Aggregator.GetEvent<ClearFocusEvent>().Publish(new ClearFocusEventArgs(true)); // Clear focus (not selection, the deleted view may be still selected!)
                            }
                        }
                    }

                    UnregisterElementVM(deletedElement);

                    // The link stub is refreshed after each removal, since its source node may
                    // have been the deleted one.
                    RefreshLinkViewStub();
                }
            }
            CurrentGraphView.ElementItemsControlPart.DeletedElements = null;
        }

        /// <summary>
        /// Unregisters a deleted element's view.
        /// </summary>
        public void UnregisterElementVM(ElementVM elementVM)
        {
           List<FrameworkElement> childs;

            // Remove the deleted element's viw also from RootCanvas stacking panel!
            ContentPresenter elementContentPresenter = CurrentGraphView.ElementItemsControlPart.ItemContainerGenerator.ContainerFromItem(elementVM) as ContentPresenter;
            if (elementContentPresenter != null)
            {
                childs = new List<FrameworkElement>();
                ObjectUtilities.GetChildsOfType(elementContentPresenter, childs, typeof(NodeView));

                // If it is a node view
                if (childs.Count > 0)
                {
                    NodeView nodeView = childs[0] as NodeView;
                    CurrentGraphView.UnregisterNodeView(nodeView, elementContentPresenter);
                }
            }
        }

        /// <summary>
        /// Unregister (and relelease) all external link views.
        /// </summary>
        public void UnregisterExternalLinkViews()
        {
            // This is necessary because calls to remove elements modifies the collection!
            List<LinkView> externalLinkViewsToUnregister = new List<LinkView>();
            foreach (LinkView linkView in externalLinkViews.Values)
            {
                externalLinkViewsToUnregister.Add(linkView);
            }

            foreach (LinkView externalLinkView in externalLinkViewsToUnregister)
            {
                UnregisterExternalLinkView(externalLinkView);
            }
        }

        /// <summary>
        /// Unregister (and relelease) an external link view.
        /// </summary>
        public void UnregisterExternalLinkView(LinkView linkView)
        {
            // Only link views recorded as external are torn down, so a second call for the same
            // view does nothing.
            if (externalLinkViews.ContainsKey(linkView.Link.Key))
            {
                // Anchors that were set are released from their groups before the view is unregistered, so
                // the nodes can reuse them for other links.
                if (linkView.SourceAnchor != null)
                    linkView.SourceAnchor.ParentGroup.RemoveAnchor(linkView.SourceAnchor);
                if (linkView.TargetAnchor != null)
                    linkView.TargetAnchor.ParentGroup.RemoveAnchor(linkView.TargetAnchor);
                externalLinkViews.Remove(linkView.Link.Key);
                CurrentGraphView.UnregisterLinkView(linkView);
                // Removal from the root canvas is deferred to the dispatcher, so the view can
                // still be in the visual tree until then.
                Dispatcher.BeginInvoke(() => RootCanvasPart.Children.Remove(linkView));
            }
        }

        public virtual ILinkLayouter CreateLinkLayouter(LinkLayoutType layoutType)
        {
            switch (layoutType)
            {
                case LinkLayoutType.StraightLine:
                    return new StraightLineLinkLayouter();
                case LinkLayoutType.Orthogonal:
                    return new OrthogonalLinkLayouter();
                default:
                    return new StraightLineLinkLayouter();
            }
        }

        public void RegisterExternalLinkView(LinkVM linkVM)
        {
            // A link key that is already registered is skipped, so calling this twice for one link
            // adds only one view to the canvas.
            if (!externalLinkViews.ContainsKey(linkVM.Key))
            {
                // Find source view
                NodeView sourceView = CurrentGraphView.FindElementView(linkVM.Source.Key) as NodeView;
                // An end node is looked up among the graph view's elements first and among the
                // external node views second; if either end is missing, no view is created for the
                // link.
                if (sourceView == null)
                    sourceView = FindExternalNodeView(linkVM.Source.Key);

                // Find target view
                NodeView targetView = CurrentGraphView.FindElementView(linkVM.Target.Key) as NodeView;
                if (targetView == null)
                    targetView = FindExternalNodeView(linkVM.Target.Key);

                if (sourceView != null && targetView != null)
                {
                    // The view type comes from the link type definition and is constructed with
                    // the link model as its only argument.
                    LinkView linkView = Activator.CreateInstance(linkVM.LinkType.TypeDefinition.ViewRuntimeType, linkVM) as LinkView;
                    linkView.Link = linkVM;
                    externalLinkViews.Add(linkVM.Key, linkView);
                    CurrentGraphView.RegisterLinkView(linkView, null, sourceView, targetView);
                    // The view is placed on the root canvas and not in the element items control,
                    // so it can reach nodes shown outside the graph.
                    RootCanvasPart.Children.Add(linkView);

					// Force to create control template and apply link layouter
					linkView.ApplyTemplate();
                    string layouterKey = linkView.Link.LinkType.TypeDefinition.LayouterKey;
                    // A layouter named by the link type is taken from the model type; if there is
                    // none, a default is built from the rendering layout type.
                    if (!String.IsNullOrEmpty(layouterKey))
                        linkView.Layouter = (CurrentGraphView.DataContext as GraphVM).Model.ModelType.GetLinkLayouter(layouterKey);
                    if (linkView.Layouter == null)
                        linkView.Layouter = CreateLinkLayouter(linkView.Link.LinkType.TypeDefinition.RenderingLayoutType);

					// NOTE:
					// Now we have a source node and a target node with anchor groups and a layouter for the link
					// We just must add anchors to these nodes and register them to the link.

					if(linkView.SourceNode.AnchorGroups.Count > 0)
					{
						AnchorGroup sourceAnchorGroup = linkView.SourceNode.AnchorGroups[0];
						Anchor sourceAnchor = sourceAnchorGroup.GetFirstFreeAnchor();
						if(sourceAnchor != null)
							linkView.SourceAnchor = sourceAnchor;
						else
							linkView.SourceAnchor = sourceAnchorGroup.AddNewAnchor();
						
						linkView.SourceAnchor.IsOccupied = true;

						// Force update of layout to calculate anchor view terminal coordinates
						sourceAnchorGroup.UpdateLayout();
					}

					if(linkView.TargetNode.AnchorGroups.Count > 0)
					{
						AnchorGroup targetAnchorGroup = linkView.TargetNode.AnchorGroups[0];

						// We must use the first anchor group be cause in order to determine the end point position of the arrow
						Anchor targetAnchor = targetAnchorGroup.GetFirstFreeAnchor();
                        if(targetAnchor != null)
                            linkView.TargetAnchor = targetAnchor;
                        else
						    linkView.TargetAnchor = linkView.TargetNode.AnchorGroups[0].AddNewAnchor();
						
						linkView.TargetAnchor.IsOccupied = true;
						linkView.TargetAnchor.ParentGroup = targetAnchorGroup;

						// Force update of layout to calculate anchor view terminal coordinates
						targetAnchorGroup.UpdateLayout();
					}


					System.Windows.Data.Binding ZIndexBinding = new System.Windows.Data.Binding("ZIndex");
                    ZIndexBinding.Source = linkVM;
                    ZIndexBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                    // The external link view lies directly on the root canvas, so z-index is bound
                    // on the view itself and not on a content presenter.
                    linkView.SetBinding(Canvas.ZIndexProperty, ZIndexBinding);

                    System.Windows.Data.Binding IsFocusedBinding = new System.Windows.Data.Binding("IsFocused");
                    IsFocusedBinding.Source = linkVM;
                    IsFocusedBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                    linkView.SetBinding(ElementView.IsFocusedProperty, IsFocusedBinding);

                    System.Windows.Data.Binding SelectionStateBinding = new System.Windows.Data.Binding("SelectionState");
                    SelectionStateBinding.Source = linkVM;
                    SelectionStateBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                    linkView.SetBinding(ElementView.SelectionStateProperty, SelectionStateBinding);

                    System.Windows.Data.Binding IsDraggedBinding = new System.Windows.Data.Binding("IsDragged");
                    IsDraggedBinding.Source = linkVM;
                    IsDraggedBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                    linkView.SetBinding(ElementView.IsDraggedProperty, IsDraggedBinding);

                    System.Windows.Data.Binding ProcessingStateBinding = new System.Windows.Data.Binding("ProcessingState");
                    ProcessingStateBinding.Source = linkVM;
                    ProcessingStateBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                    linkView.SetBinding(ElementView.ProcessingStateProperty, ProcessingStateBinding);

                    System.Windows.Data.Binding VisibilityBinding = new System.Windows.Data.Binding("Visibility");
                    VisibilityBinding.Source = linkVM;
                    VisibilityBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                    linkView.SetBinding(ElementView.VisibilityProperty, VisibilityBinding);

                    // Start and end points follow the anchors' terminal points, so the link is
                    // redrawn when an anchor moves. If a node had no anchor group its anchor stays
                    // unset and these bindings have no source.
                    System.Windows.Data.Binding SourcePositionBinding = new System.Windows.Data.Binding("TerminalPoint");
                    SourcePositionBinding.Source = linkView.SourceAnchor;
                    SourcePositionBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                    linkView.SetBinding(LinkView.StartPointProperty, SourcePositionBinding);

                    System.Windows.Data.Binding TargetPositionBinding = new System.Windows.Data.Binding("TerminalPoint");
                    TargetPositionBinding.Source = linkView.TargetAnchor;
                    TargetPositionBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                    linkView.SetBinding(LinkView.EndPointProperty, TargetPositionBinding);
                }
            }
        }

        /// <summary>
        /// Binds an element view found in the content presenter to its model. Returns the node's
        /// bottom-right corner on the canvas, or (0, 0) for a link or when no container exists.
        /// </summary>
        public Point RegisterElementVM(ElementVM elementVM, ContentPresenter contentPresenter)
        {
            double maxX = 0;
            double maxY = 0;
            List<FrameworkElement> childs;
            Point p = new Point(0, 0);
            ElementConverter converter = new ElementConverter();

            // Without a given presenter, the item container is looked up; an item whose container
            // has not been generated is skipped.
            if (contentPresenter == null)
                contentPresenter = CurrentGraphView.ElementItemsControlPart.ItemContainerGenerator.ContainerFromItem(elementVM) as ContentPresenter;

            if (contentPresenter != null)
            {
                childs = new List<FrameworkElement>();
                ObjectUtilities.GetChildsOfType(contentPresenter, childs, typeof(NodeView));

                // If it is a node view
                if (childs.Count > 0)
                {
                    NodeView nodeView = childs[0] as NodeView;
                    NodeVM nodeVM = elementVM as NodeVM;
                    nodeView.Node = nodeVM;
                    CurrentGraphView.RegisterNodeView(nodeView, contentPresenter);

                    System.Windows.Data.Binding LeftBinding = new System.Windows.Data.Binding("CanvasLeft");
                    LeftBinding.Source = nodeVM;
                    LeftBinding.Mode = System.Windows.Data.BindingMode.TwoWay;
                    // Canvas position is bound two-way so that dragging a node writes the new
                    // position back to its model.
                    contentPresenter.SetBinding(Canvas.LeftProperty, LeftBinding);

                    System.Windows.Data.Binding TopBinding = new System.Windows.Data.Binding("CanvasTop");
                    TopBinding.Source = nodeVM;
                    TopBinding.Mode = System.Windows.Data.BindingMode.TwoWay;
                    contentPresenter.SetBinding(Canvas.TopProperty, TopBinding);

                    System.Windows.Data.Binding ZIndexBinding = new System.Windows.Data.Binding("ZIndex");
                    ZIndexBinding.Source = nodeVM;
                    ZIndexBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                    contentPresenter.SetBinding(Canvas.ZIndexProperty, ZIndexBinding);

                    System.Windows.Data.Binding IsFocusedBinding = new System.Windows.Data.Binding("IsFocused");
                    IsFocusedBinding.Source = nodeVM;
                    IsFocusedBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                    nodeView.SetBinding(ElementView.IsFocusedProperty, IsFocusedBinding);

                    System.Windows.Data.Binding SelectionStateBinding = new System.Windows.Data.Binding("SelectionState");
                    SelectionStateBinding.Source = nodeVM;
                    SelectionStateBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                    nodeView.SetBinding(ElementView.SelectionStateProperty, SelectionStateBinding);

                    System.Windows.Data.Binding IsDraggedBinding = new System.Windows.Data.Binding("IsDragged");
                    IsDraggedBinding.Source = nodeVM;
                    IsDraggedBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                    nodeView.SetBinding(ElementView.IsDraggedProperty, IsDraggedBinding);

                    System.Windows.Data.Binding ProcessingStateBinding = new System.Windows.Data.Binding("ProcessingState");
                    ProcessingStateBinding.Source = nodeVM;
                    ProcessingStateBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                    nodeView.SetBinding(ElementView.ProcessingStateProperty, ProcessingStateBinding);

                    System.Windows.Data.Binding ConnectionStateBinding = new System.Windows.Data.Binding("ConnectionState");
                    ConnectionStateBinding.Source = nodeVM;
                    ConnectionStateBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                    nodeView.SetBinding(ElementView.ConnectionStateProperty, ConnectionStateBinding);

                    System.Windows.Data.Binding IsConnectingBinding = new System.Windows.Data.Binding("IsConnecting");
                    IsConnectingBinding.Source = nodeVM;
                    IsConnectingBinding.Mode = System.Windows.Data.BindingMode.TwoWay;
                    // IsConnecting is two-way because the view starts and ends connection mode and
                    // the model must follow it.
                    nodeView.SetBinding(ElementView.IsConnectingProperty, IsConnectingBinding);

                    System.Windows.Data.Binding VisibilityBinding = new System.Windows.Data.Binding("Visibility");
                    VisibilityBinding.Source = nodeVM;
                    VisibilityBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                    nodeView.SetBinding(ElementView.VisibilityProperty, VisibilityBinding);

                    // Example: a node at left 100 and top 40, 120 wide and 60 high, returns the
                    // point (220, 100).
                    maxX = nodeVM.CanvasLeft + nodeVM.Width;
                    maxY = nodeVM.CanvasTop + nodeVM.Height;
                    p = new Point(maxX, maxY);
                }
                else
                {
                    childs = new List<FrameworkElement>();
                    ObjectUtilities.GetChildsOfType(contentPresenter, childs, typeof(LinkView));

                    // If it is a link view, but not of type 'EmptyLinkView'
                    if (childs.Count > 0)
                    {
                        LinkView linkView = childs[0] as LinkView;
                        LinkVM linkVM = elementVM as LinkVM;
                        linkView.Link = linkVM;

                        // A link view already registered with the graph view is not bound again,
                        // so its anchors are not occupied twice.
                        if (!CurrentGraphView.IsLinkViewRegistered(linkView))
                        {
                            // Find source view
                            NodeView sourceView = CurrentGraphView.FindElementView(linkVM.Source.Key) as NodeView;
                            if (sourceView == null)
                                sourceView = FindExternalNodeView(linkVM.Source.Key);

                            // Find target view
                            NodeView targetView = CurrentGraphView.FindElementView(linkVM.Target.Key) as NodeView;
                            if (targetView == null)
                                targetView = FindExternalNodeView(linkVM.Target.Key);

                            if (sourceView != null && targetView != null)
                            {
                                CurrentGraphView.RegisterLinkView(linkView, contentPresenter, sourceView, targetView);

                                string layouterKey = linkView.Link.LinkType.TypeDefinition.LayouterKey;
                                if (!String.IsNullOrEmpty(layouterKey))
                                    linkView.Layouter = (CurrentGraphView.DataContext as GraphVM).Model.ModelType.GetLinkLayouter(layouterKey);
                                // The fallback layouter comes from ModelType by rendering layout
                                // type, while external links use CreateLinkLayouter instead.
                                if(linkView.Layouter == null)
                                    linkView.Layouter = ModelType.GetLinkLayouter(linkView.Link.LinkType.TypeDefinition.RenderingLayoutType);

                                if (linkView.SourceNode.AnchorGroups.Count > 0)
                                {
                                    Anchor anchor = linkView.SourceNode.AnchorGroups[0].GetFirstFreeAnchor();
                                    if (anchor != null)
                                        linkView.SourceAnchor = anchor;
                                    else
                                        linkView.SourceAnchor = linkView.SourceNode.AnchorGroups[0].AddNewAnchor();
								
						            linkView.SourceAnchor.IsOccupied = true;
							    }

                                // The target node is checked for null here, but the source node is
                                // not.
                                if(linkView.TargetNode != null && linkView.TargetNode.AnchorGroups.Count > 0)
                                {
                                    Anchor anchor = linkView.TargetNode.AnchorGroups[0].GetFirstFreeAnchor();
                                    if (anchor != null)
                                        linkView.TargetAnchor = anchor;
                                    else
                                        linkView.TargetAnchor = linkView.TargetNode.AnchorGroups[0].AddNewAnchor();
								
						            linkView.TargetAnchor.IsOccupied = true;
							    }

                                System.Windows.Data.Binding ZIndexBinding = new System.Windows.Data.Binding("ZIndex");
                                ZIndexBinding.Source = linkVM;
                                ZIndexBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                                // For internal links z-index goes on the item container, since the
                                // container is the child of the items panel.
                                contentPresenter.SetBinding(Canvas.ZIndexProperty, ZIndexBinding);

                                System.Windows.Data.Binding IsFocusedBinding = new System.Windows.Data.Binding("IsFocused");
                                IsFocusedBinding.Source = linkVM;
                                IsFocusedBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                                linkView.SetBinding(ElementView.IsFocusedProperty, IsFocusedBinding);

                                System.Windows.Data.Binding SelectionStateBinding = new System.Windows.Data.Binding("SelectionState");
                                SelectionStateBinding.Source = linkVM;
                                SelectionStateBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                                linkView.SetBinding(ElementView.SelectionStateProperty, SelectionStateBinding);

                                System.Windows.Data.Binding IsDraggedBinding = new System.Windows.Data.Binding("IsDragged");
                                IsDraggedBinding.Source = linkVM;
                                IsDraggedBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                                linkView.SetBinding(ElementView.IsDraggedProperty, IsDraggedBinding);

                                System.Windows.Data.Binding ProcessingStateBinding = new System.Windows.Data.Binding("ProcessingState");
                                ProcessingStateBinding.Source = linkVM;
                                ProcessingStateBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                                linkView.SetBinding(ElementView.ProcessingStateProperty, ProcessingStateBinding);

                                System.Windows.Data.Binding VisibilityBinding = new System.Windows.Data.Binding("Visibility");
                                VisibilityBinding.Source = linkVM;
                                VisibilityBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                                linkView.SetBinding(ElementView.VisibilityProperty, VisibilityBinding);

                                System.Windows.Data.Binding SourcePositionBinding = new System.Windows.Data.Binding("TerminalPoint");
                                SourcePositionBinding.Source = linkView.SourceAnchor;
                                SourcePositionBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                                linkView.SetBinding(LinkView.StartPointProperty, SourcePositionBinding);

                                System.Windows.Data.Binding TargetPositionBinding = new System.Windows.Data.Binding("TerminalPoint");
                                TargetPositionBinding.Source = linkView.TargetAnchor;
                                TargetPositionBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                                linkView.SetBinding(LinkView.EndPointProperty, TargetPositionBinding);
                            }
                        }
                    }
                }
            }

            return p;
        }

        #endregion

        #region Visualisation 

        public void UpdateInternalAnchorTerminalPoints()
        {
            CurrentGraphView.UpdateInternalAnchorTerminalPoints();
        }

        public void UpdateExternalAnchorTerminalPoints()
        {
            // Only external node views are updated; graph nodes are handled by
            // UpdateInternalAnchorTerminalPoints.
            foreach (NodeView nodeView in externalNodeViews.Values)
            {
                nodeView.UpdateAnchorTerminalPoints();
            }
        }

        /// <summary>
        /// Updates anchor of all node view within current graph view - Only those nodes are considered which are
        /// lazy loaded on demand because their anchors must be updated also if they are not visible but terminating links are but should be drawn!
        /// </summary>
        public void UpdateAllAnchorTerminalPoints()
        {
            if (CurrentGraphView != null)
            {
                CurrentGraphView.UpdateAllAnchorTerminalPoints();
            }
        }

        #endregion

        #region Utilities
        protected NodeView FindExternalNodeView(object key)
        {
            NodeView view = null;
            // Returns null for a key that has no external node view.
            if (externalNodeViews.ContainsKey(key))
                view = externalNodeViews[key];
            return view;
        }

        public virtual Dictionary<object, NodeView> GetExternalNodeViews()
        {
            return new Dictionary<object, NodeView>();
        }

        public Rect GetNodeViewRect(NodeView nodeView)
        {
            GeneralTransform gt = nodeView.ContentPresenter.TransformToVisual(RootCanvasPart);
            Point p = gt.Transform(new Point(0, 0));

            return new Rect(p.X, p.Y, nodeView.ActualWidth, nodeView.ActualHeight);
        }

        public Rect GetScrollViewerRect()
        {
            ScrollViewer scrollViewer = CurrentGraphView.ScrollViewerPart;

            // Determine the vewport part
            GeneralTransform gt = scrollViewer.TransformToVisual(RootCanvasPart);
            Point p = gt.Transform(new Point(0, 0));

            return new Rect(p.X, p.Y, scrollViewer.ActualWidth, scrollViewer.ActualHeight);
        }

        public Rect GetViewPortRect()
        {

            ScrollViewer scrollViewer = CurrentGraphView.ScrollViewerPart;

            // Determine the vewport part
            GeneralTransform gt = scrollViewer.TransformToVisual(RootCanvasPart);
            Point p = gt.Transform(new Point(0, 0));
            // The viewport starts inside the scroll viewer's padding and spans only its viewport
            // size, so it excludes padding and scroll bars, unlike GetScrollViewerRect.
            double left = p.X + scrollViewer.Padding.Left;
            double right = left + scrollViewer.ViewportWidth;
            double top = p.Y + scrollViewer.Padding.Top;
            double bottom = top + scrollViewer.ViewportHeight;

            return new Rect(new Point(left, top), new Point(right, bottom));
        }

        public virtual bool IsLinkViewEndPointVisible(LinkView linkView, Point endPoint)
        {
            // Default

            // This method can be overridden by any derived class that supports 
            // collapsable holder nodes which exist inside canvas and span over
            // a predefined part of the view point. Such an area ant any 
            // collaped holder node should be covered by the rectangle winthin 
            // derived class.
            return true;
        }

        /// <summary>
        /// Predicts the viewport size after zooming, allowing for scroll bars that appear or
        /// disappear when content crosses the viewport size.
        /// </summary>
        public Rect PredictViewPortRectAfterScaling(Rect oldViewportRect, double contentWidthAtScale1, double contentHeightAtScale1, double newZoomRate)
        {
            // NOTE:
            // This considers whether horizontal and/or vertical scroll bars will appear or disappear after zooming
            Rect newViewportRect = new Rect(oldViewportRect.X, oldViewportRect.Y, oldViewportRect.Width, oldViewportRect.Height);
            bool horizontalScrollBarTurnsVisible = false;
            bool horizontalScrollBarTurnsInvisible = false;
            bool verticalScrollBarTurnsVisible = false;
            bool verticalScrollBarTurnsInvisible = false;

            // Without both scroll bars the old viewport rectangle is returned unchanged.
            if (CurrentGraphView.HorizontalScrollbar != null && CurrentGraphView.VerticalScrollbar != null)
            {
                // Content size is predicted by scaling the unscaled size by the new zoom rate.
                // Example: 800 wide at scale 1 and a zoom rate of 1.5 gives 1200, which exceeds a
                // 1000 wide viewport, so a collapsed horizontal bar turns visible.
                double newContentWidth = contentWidthAtScale1 * newZoomRate;
                double newContentHeight = contentHeightAtScale1 * newZoomRate;

                horizontalScrollBarTurnsVisible = ((CurrentGraphView.HorizontalScrollbar.Visibility == System.Windows.Visibility.Collapsed) && (newContentWidth > oldViewportRect.Width));
                horizontalScrollBarTurnsInvisible = ((CurrentGraphView.HorizontalScrollbar.Visibility == System.Windows.Visibility.Visible) && (newContentWidth <= oldViewportRect.Width));

                verticalScrollBarTurnsVisible = ((CurrentGraphView.VerticalScrollbar.Visibility == System.Windows.Visibility.Collapsed) && (newContentHeight > oldViewportRect.Height));
                verticalScrollBarTurnsInvisible = ((CurrentGraphView.VerticalScrollbar.Visibility == System.Windows.Visibility.Visible) && (newContentHeight <= oldViewportRect.Height));

                // Subtract height if appears, add if disappears
                if (horizontalScrollBarTurnsVisible)
                {
                    // A scroll bar that appears takes its thickness minus one pixel from the
                    // viewport, and one that disappears gives it back. Example: a 1000x600
                    // viewport with a 17 pixel horizontal bar turning visible becomes 1000x584.
                    newViewportRect.Height -= CurrentGraphView.HorizontalScrollbar.Height - 1;
                }
                if (horizontalScrollBarTurnsInvisible)
                {
                    newViewportRect.Height += CurrentGraphView.HorizontalScrollbar.Height - 1;
                }

                // Subtract width if appears, add if disappears
                if (verticalScrollBarTurnsVisible)
                {
                    newViewportRect.Width -= CurrentGraphView.VerticalScrollbar.Width - 1;
                }
                if (verticalScrollBarTurnsInvisible)
                {
                    newViewportRect.Width += CurrentGraphView.VerticalScrollbar.Width - 1;
                }
            }

            return newViewportRect;
        }

        #endregion utilities

        #region Base of Drawing Logic
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Parts must be read before pieces are added and handlers attached, since both use the
            // root canvas.
            GetParts();

            AddPieces();

            AttachEventHandlers();
        }

        protected string FormatMessages(List<string> messages)
        {
            string result = string.Empty;
            foreach (string msg in messages)
            {
                result += msg + "\n";
            }
            return result;
        }

        protected virtual void GetParts()
        {
            // Missing canvas, row or column parts throw, while a missing tool bar is allowed.
            this.rootCanvasPart = GetTemplateChild("RootCanvasPART") as Canvas;
            if (this.RootCanvasPart == null)
                throw new Exception("RootCanvasPart not found in control template!");

            this.topRowPart = GetTemplateChild("TopRowPART") as RowDefinition;
            if (this.TopRowPart == null)
                throw new Exception("TopRowPart not found in control template!");

            this.centerRowPart = GetTemplateChild("CenterRowPART") as RowDefinition;
            if (this.CenterRowPart == null)
                throw new Exception("CenterRowPart not found in control template!");

            this.bottomRowPart = GetTemplateChild("BottomRowPART") as RowDefinition;
            if (this.BottomRowPart == null)
                throw new Exception("BottomRowPart not found in control template!");

            this.leftColumnPart = GetTemplateChild("LeftColumnPART") as ColumnDefinition;
            if (this.LeftColumnPart == null)
                throw new Exception("LeftColumnPart not found in control template!");

            this.centerColumnPart = GetTemplateChild("CenterColumnPART") as ColumnDefinition;
            if (this.CenterColumnPart == null)
                throw new Exception("CenterColumnPart not found in control template!");

            this.rightColumnPart = GetTemplateChild("RightColumnPART") as ColumnDefinition;
            if (this.RightColumnPart == null)
                throw new Exception("RightColumnPart not found in control template!");

            this.toolBarPart = GetTemplateChild("ToolBarPART") as EditorTools;
            if (toolBarPart != null)
                toolBarPart.Editor = this;

            // The first graph view found becomes the current one; without graph views
            // CurrentGraphView stays null.
            graphViews = GetGraphViews();
            if (graphViews.Count > 0)
                currentGraphView = graphViews[0];
        }

        protected virtual void AddPieces()
        {
            // Link view stub, shall always show the link type currently in use.
            linkViewStub = CreateLinkViewStub();
            this.RootCanvasPart.Children.Add(linkViewStub);

            // Server invitation node must be drawn always atop of everything else, so we set the z index to a really high value.
            Canvas.SetZIndex(linkViewStub, 1100);

            // Force to create control template and update apperance (e.g. layouter, size etc.)
            linkViewStub.ApplyTemplate();
        }

        protected virtual LinkView CreateLinkViewStub()
        {
            return null;
        }

        protected virtual void AttachEventHandlers()
        {
            this.RootCanvasPart.SizeChanged += new SizeChangedEventHandler(RootCanvasPart_SizeChanged);
            this.RootCanvasPart.MouseLeftButtonUp += new MouseButtonEventHandler(RootCanvasPart_MouseLeftButtonUp);
            this.RootCanvasPart.MouseMove += new MouseEventHandler(RootCanvasPart_MouseMove);

            // Element focus is set and removed through clicking focusable markers within node views or by clicking any element view - 
            // or also by some actions assigned to keys (not implemented so far).
            // By this elements are get selected and thier outline gets a color.
            EventService.Aggregator.GetEvent<ElementFocusChangedEvent>().Subscribe(OnElementFocusChanged);

            // Shown if a node (graphical item) could not be created
            EventService.Aggregator.GetEvent<NodeCreationFailedEvent>().Subscribe(OnNodeCreationFailed);

            // Shown if a node (graphical item) should be deleted
            EventService.Aggregator.GetEvent<ShowNodeDeletionDlgEvent>().Subscribe(OnShowNodeDeletionDialog);
            EventService.Aggregator.GetEvent<ShowLinkDeletionDlgEvent>().Subscribe(OnShowLinkDeletionDialog);

            // Used to set a flag that lazy loaded nodes to be loaded from the server are loaded!
            EventService.Aggregator.GetEvent<ExternalNodesChanged>().Subscribe(OnExternalNodesChanged);
        }
        #endregion Base of Drawing Logic

        #region Selection

        /// <summary>
        /// Clears the selected element view of the current graph view.
        /// </summary>
        public void ClearSelection()
        {
            if (CurrentGraphView != null)
            {
                CurrentGraphView.SelectedElementView = null;
            }
        }

        /// <summary>
        /// Clears the focused element view of the current graph view.
        /// </summary>
        public void ClearFocus()
        {
            if (CurrentGraphView != null)
            {
                CurrentGraphView.FocusedElementView = null;
            }
        }

        #endregion Selection

        #region Events

        /// <summary>
        /// Occurs when a node shall be created.
        /// </summary>
        public virtual void OnNodeCreationFailed(NodeCreationFailedEventArgs e)
        {
            MessageBox.Show("Could not create a node of type " + e.NodeType.TypeDefinition.Name + " because:\n" + FormatMessages(e.Messages));
        }

        public void OnDeleteNodeAsked(ConfirmDeleteNodeArgs e)
        {
            // Any result other than Yes cancels the deletion.
            if (e.DialogResult == NotificationWindowButtonType.Yes)
            {
                EventService.Aggregator.GetEvent<DeleteNodeEvent>().Publish(new DeleteNodeEventArgs(e.NodeVM, e.GraphVM));
            }
            else  // NotificationWindowButtonType.No & else
            {
                // Restore dofucus as deletion hast got canceled!
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    if (CurrentGraphView != null && CurrentGraphView.SelectedElementView != null)
                    {
                        ElementView elementView = CurrentGraphView.SelectedElementView;
                        elementView.Focus();

                        // Set cursor to matching type
                        string customCursorID = (string)elementView.GetValue(CursorManager.IDProperty);
                        // A missing or "None" cursor is replaced by "Move" on the refocused node.
                        if (String.IsNullOrEmpty(customCursorID) || customCursorID == "None")
                        {
                            elementView.SetValue(CursorManager.IDProperty, "Move");
                        }
                    }
                });
            }
        }

        public void OnDeleteLinkAsked(ConfirmDeleteLinkArgs e)
        {
            if (e.DialogResult == NotificationWindowButtonType.Yes)
            {
                EventService.Aggregator.GetEvent<DeleteLinkEvent>().Publish(new DeleteLinkEventArgs(e.LinkVM, e.GraphVM));
            }
            else  // NotificationWindowButtonType.No & else
            {
                // Restore dofucus as deletion hast got canceled!
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    if (CurrentGraphView != null && CurrentGraphView.SelectedElementView != null)
                    {
                        ElementView elementView = CurrentGraphView.SelectedElementView;
                        elementView.Focus();
                    }
                });
            }
        }

        public virtual void OnShowNodeDeletionDialog(ShowNodeDeletionDlgEventArgs e)
        {
            string notificationMessage = e.NodeVM.NodeType.TypeDefinition.Name;
          
            if (e.CanDeleteElement)
            {
                ConfirmDeleteNodeArgs args = new ConfirmDeleteNodeArgs()
                {
                    Title = e.NotificationArgs.Title,
                    MainText = e.NotificationArgs.MainText,
                    SecondaryText = e.NotificationArgs.SecondaryText,
                    Callback = new Action<ConfirmDeleteNodeArgs>(OnDeleteNodeAsked),
                    GraphVM = e.GraphVM,
                    NodeVM = e.NodeVM
                };

                NotificationButtonCaptions captions = new NotificationButtonCaptions()
                {
                    ButtonOKText = e.NotificationArgs.OkButtonText,
                    ButtonYesText = e.NotificationArgs.YesButtonText,
                    ButtonNoText = e.NotificationArgs.NoButtonText,
                    ButtonCancelText = e.NotificationArgs.CancelButtonText
                };

                // The dialog is modal and returns its args through the callback, which publishes
                // the deletion only on Yes.
                NotificationWindow notificationWindow = new NotificationWindow(NotificationMessageType.Question, NotificationMessageButtons.YesNo, args, true /* modalDialog */, captions, (RalviVik.Silverlight.Controls4.INotificationMessageArgs a) => { args.Callback((ConfirmDeleteNodeArgs)a); });
                args.Window = notificationWindow;
                args.Window.Show();
            }
            else
            {
                // When deletion is not allowed, only the explanation is shown and nothing is
                // deleted.
                MessageBox.Show(e.NotificationArgs.MainText + "\n" + e.NotificationArgs.SecondaryText);
            }
        }
        
        public virtual void OnShowLinkDeletionDialog(ShowLinkDeletionDlgEventArgs e)
        {
            string notificationMessage = e.LinkVM.LinkType.TypeDefinition.Name;

            if (e.CanDeleteElement)
            {
                ConfirmDeleteLinkArgs args = new ConfirmDeleteLinkArgs()
                {
                    Title = e.NotificationArgs.Title,
                    MainText = e.NotificationArgs.MainText,
                    SecondaryText = e.NotificationArgs.SecondaryText,
                    Callback = new Action<ConfirmDeleteLinkArgs>(OnDeleteLinkAsked),
                    GraphVM = e.GraphVM,
                    LinkVM = e.LinkVM
                };

                NotificationButtonCaptions captions = new NotificationButtonCaptions()
                {
                    ButtonOKText = e.NotificationArgs.OkButtonText,
                    ButtonYesText = e.NotificationArgs.YesButtonText,
                    ButtonNoText = e.NotificationArgs.NoButtonText,
                    ButtonCancelText = e.NotificationArgs.CancelButtonText
                };

                NotificationWindow notificationWindow = new NotificationWindow(NotificationMessageType.Question, NotificationMessageButtons.YesNo, args, true /* modalDialog */, captions, (RalviVik.Silverlight.Controls4.INotificationMessageArgs a) => { args.Callback((ConfirmDeleteLinkArgs)a); });
                args.Window = notificationWindow;
                args.Window.Show();
            }
            else
            {
                MessageBox.Show(e.NotificationArgs.MainText + "\n" + e.NotificationArgs.SecondaryText);
            }
        }

        /// <summary>
        /// Occurs when external nodes got loaded lazy on demand.
        /// </summary>
        public void OnExternalNodesChanged(NotifyCollectionChangedEventArgs e)
        {
            // This only marks external nodes as loaded; it assumes a current graph view exists.
            CurrentGraphView.ExternalNodesLoaded = true;
        }

        /// <summary>
        /// Handles focus state changing event by clicking on different parts of the UI.
        /// </summary>
        public virtual void OnElementFocusChanged(ElementFocusChangedEventArgs e)
        {
            if (CurrentGraphView != null)
            {
                // Focus and selection always change together here.
                if (e.Focused)
                {
                    CurrentGraphView.FocusedElementView = e.Element;
                    CurrentGraphView.SelectedElementView = e.Element;
                
                }
                else
                {
                    CurrentGraphView.FocusedElementView = null;
                    CurrentGraphView.SelectedElementView = null;
                }
            }
        }

        #endregion Events

        #region Linking
        public virtual LinkView CanAddLink(LinkType linkType, GraphView graphView, NodeView sourceNodeView, NodeView targetNodeView, ref List<string> messages)
        {
            throw new NotImplementedException("Not implemented yet!");
        }

        protected virtual bool CanAddLinkView(LinkView linkView, GraphView graphView, NodeView sourceNodeView, NodeView targetNodeView, ref List<string> messages)
        {
            throw new NotImplementedException("Not implemented yet!");
        }

        public virtual LinkView AddLink(LinkType linkType, GraphView graphView, NodeView sourceNodeView, NodeView targetNodeView, ref List<string> messages)
        {
            throw new NotImplementedException("Not implemented yet!");
        }

        protected virtual void DoAddLinkView(LinkView linkView, GraphView graphView, NodeView sourceNodeView, NodeView targetNodeView)
        {
            graphView.DoAddLinkView(linkView, sourceNodeView, targetNodeView);
        }
        #endregion Linking

        #region Drawing Events

        #region EditorDrawing Events
        private void RootCanvasPart_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (CurrentGraphView != null)
            {
                // Center row and column take whatever the canvas has left after the fixed outer
                // rows and columns, but never less than the graph view's minimum size. Example:
                // canvas height 800, top row 50, bottom row 30, MinHeight 400 gives a center row
                // of 720; with canvas height 450 the center row stays at 400.
                double height = Math.Max(CurrentGraphView.MinHeight, e.NewSize.Height - TopRowPart.ActualHeight - BottomRowPart.ActualHeight);
                double width = Math.Max(CurrentGraphView.MinWidth, e.NewSize.Width - LeftColumnPart.ActualWidth - RightColumnPart.ActualWidth);

                CenterRowPart.Height = new GridLength(height);
                CenterColumnPart.Width = new GridLength(width);

                if (CanUpdateTargetAnchorTerminalPoints())
                {
                    // Anchor points and the link stub are updated on the dispatcher so the new row
                    // and column sizes have been laid out before terminal points are read.
                    Dispatcher.BeginInvoke(() =>
                    {
                        CurrentGraphView.UpdateAllAnchorTerminalPoints();
                        CurrentGraphView.Editor.RepositionLinkViewStub();
                        CurrentGraphView.Editor.RefreshLinkViewStub();
                    });
                }
                else
                {
                    Dispatcher.BeginInvoke(() =>
                    {
                        Rect viewportRect = GetScrollViewerRect();
                        // When target anchors may not be updated, they are parked 5 pixels right
                        // of the scroll viewer's right edge, so links to them run off the visible
                        // area instead of ending on a stale point.
                        CurrentGraphView.MoveTargetAnchorTerminalPointsX(viewportRect.Right + 5);
                        CurrentGraphView.UpdateInternalAnchorTerminalPoints();
                        CurrentGraphView.Editor.RepositionLinkViewStub();
                        CurrentGraphView.Editor.RefreshLinkViewStub();
                    });
                }
            }
        }

        public virtual bool CanUpdateTargetAnchorTerminalPoints()
        {
            // Default
            return true;
        }

        private void RootCanvasPart_MouseMove(object sender, MouseEventArgs e)
        {
            // ToolBarPart may be null, because GetParts accepts a template without a tool bar, and
            // it is dereferenced here before any check.
            ToolType currentToolType = ToolBarPart != null ? ToolBarPart.CurrentToolType : ToolType.Select;
            // The dragged link follows the mouse only while the root canvas is the drawing host;
            // it is re-laid out from its initial start point to the current mouse position on
            // every move.
            if (CurrentGraphView.DraggingLinkView && CurrentDrawingHost == DrawingHostType.RootCanvas)
            {
                LinkView linkView = CurrentGraphView.DraggedLinkView;
                if (linkView != null)
                {
                    Point position = e.GetPosition(RootCanvasPart);
                    linkView.EndPoint = position;
                    linkView.Layouter.Layout(linkView, linkView.InitialStartPoint, position);
                }
            }
        }

        private void RootCanvasPart_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (CurrentGraphView != null)
            {
                CurrentGraphView.OnRootCanvasPart_MouseLeftButtonUp(e);

                // If some graphical item view was clicked don't proceed here!
                if (CurrentGraphView.MouseDownOnElement)
                {
                    CurrentGraphView.MouseDownOnElement = false;
                }
                else
                {
                    ToolType currentToolType = ToolBarPart.CurrentToolType;
                }
            
                // Cancel connection if a link view is currently dragged but has not been dropped on any node before
                if (CurrentGraphView.DraggingLinkView && CurrentDrawingHost == DrawingHostType.RootCanvas)
                {
                    CancelLinkView();

                    // Set to default
                    EventService.Aggregator.GetEvent<SetCurrentToolEvent>().Publish(new SetCurrentToolEventArgs(ToolType.Select));
                }
            }
        }

        /// <summary>
        /// Cancels the link view that is currently being containued. This method is called 
        /// from mouse button 'up' event handler and cannels the link view that currently is 
        /// being dragged.
        /// </summary>
        internal void CancelLinkView()
        {
            LinkView linkView = CurrentGraphView.DraggedLinkView;
            var sourceNode = CurrentGraphView.DraggedLinkViewSourceNode;
            // Only a dragged link that has not reached a target node is cancelled; a link with a
            // target node is left untouched.
            if (linkView != null && CurrentGraphView.DraggedLinkViewTargetNode == null)
            {
                // Cancel the new link view if it was added to graph
                if (CurrentGraphView.DraggedLinkView.Link != null)
                {
                    RootCanvasPart.Children.Remove(linkView);
                    CurrentGraphView.DraggedLinkView = null;
                    CurrentGraphView.DraggedLinkViewSourceNode = null;
                }
                else
                {
                    linkView.IsHitTestVisible = true;
                    CurrentGraphView.DraggedLinkView.ConnectionState = ConnectionState.Unconnected;
                    RepositionLinkViewStub(CurrentGraphView.DraggedLinkView, CurrentGraphView.DraggedLinkViewSourceNode, true);
                }
                // The source node and the graph view leave connecting mode in both branches; the
                // source node must not be null here.
                sourceNode.IsConnecting = false;
                CurrentGraphView.DraggingLinkView = false;
            }
        }

        /// <summary>
        /// Moves link view stub to a new position.
        /// <param name="linkViewStub">The instance of a 'LinkView' that represents the link stub - all types are supporsed to be placed at the same view center and only display their properties based on the source they where created from
        /// <param name="sourceNode">The source from which the link view stub should start</param>
        /// <param name="useAnimations">If true animations are used, else animations are not used</param>
        /// </summary>
        protected virtual void RepositionLinkViewStub(LinkView linkViewStub, NodeView sourceNode, bool useAnimations)
        {
        }

        /// <summary>
        /// Repositions link view stub abased on its neighbour on the place that was last used to show it.
        /// </summary>
        public virtual void RepositionLinkViewStub()
        {
        }

        /// <summary>
        /// Refreshes the position of the link view stub after repositioning it or after it's source node was moved.
        /// </summary>
        public void RefreshLinkViewStub()
        {
            // The stub is shown only while a node view is selected, target anchors may be updated
            // and the stub starts inside the viewport; in every other case it is collapsed.
            if (CurrentGraphView != null && CurrentGraphView.SelectedElementView != null && (CurrentGraphView.SelectedElementView is NodeView) && CanUpdateTargetAnchorTerminalPoints())
            {
                // The link stub depends on the position of the source node and not just the position of the server invitation node
                if (LinkViewStubStartsWithinViewport())
                {
                    LinkViewStub.Visibility = Visibility.Visible;
                }
                else
                {
                    LinkViewStub.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                LinkViewStub.Visibility = Visibility.Collapsed;
            }
        }

        protected bool LinkViewStubStartsWithinViewport()
        {
            bool startsWithingViewport = true;

            Rect viewportRect = GetViewPortRect();

            // Horizontal check
            if ((LinkViewStub.StartPoint.X < viewportRect.Left) || (LinkViewStub.StartPoint.X >= viewportRect.Right))
                startsWithingViewport = false;

            // Vertical check
            else if ((LinkViewStub.StartPoint.Y < viewportRect.Top) || (LinkViewStub.StartPoint.Y >= viewportRect.Bottom))
                startsWithingViewport = false;

            return startsWithingViewport;
        }

        #endregion EditorDrawing Events

        #endregion Drawing Events
    }
}
