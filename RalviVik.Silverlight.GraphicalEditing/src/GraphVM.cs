/*
 * Keeps the view-model state of one graph on an editing canvas: its own nodes and links, nodes and
 * links owned elsewhere, and the selection, focus, drag and zoom state. The constructor subscribes
 * handlers on the shared event aggregator, so tool execution, node and link creation, zoom and
 * focus requests arrive as events. Each handler either forwards the request to the owning ModelVM
 * or changes local state. Elements enter through RegisterElement or RegisterExternalLink, which
 * keep several lookups in step: the observable Elements collection, the Nodes and Links lists, an
 * index by runtime type and an index by key. Node creation runs as a chain from OnCreateNode
 * through BeforeNodeCreation, its callback and an optional animation event to
 * OnNodeCreationAnimationCompleted, which asks the model to create the node. Zoom steps move
 * through the graph type's ZoomLevels list and keep the zoom tool buttons enabled or disabled to
 * match.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Collections.ObjectModel;
using RalviVik.Silverlight.Controls4;
using System.Collections.Specialized;
using RalviVik.Silverlight.Common;
using Microsoft.Practices.Prism;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Base view model for a graph. The virtual hooks and validation methods let derived graphs
    /// change layout bounds, auto-selection, creation rules and selection side effects, while the
    /// registration bookkeeping stays here.
    /// </summary>
    public class GraphVM : VM
    {
        /// <summary>
        /// Owning model. It is null when the one-argument constructor was used and the Model
        /// property was never set, yet most handlers and the registration methods read Model
        /// without a null check.
        /// </summary>
        ModelVM model;
        GraphType graphType;
        List<NodeVM> nodes;
        List<LinkVM> links;
        /// <summary>
        /// Links registered through RegisterExternalLink. The same instances are also added to
        /// links so that link lookups and hit detection see them, but they are never added to
        /// elements.
        /// </summary>
        LinkVMList externalLinks; // external links only!

        /// <summary>
        /// Per-runtime-type buckets of element view models. CreateElementsByTypeDictionary
        /// pre-fills one empty bucket for every node and link type the graph type declares, which
        /// is what lets CanAddNode, CanAddLink, CanDeleteNode and CanDeleteLink index it directly
        /// without a ContainsKey check.
        /// </summary>
        Dictionary<Type, List<ElementVM>> elementsByType;
        /// <summary>
        /// Locally owned nodes and links, exposed through Elements. This is the default target
        /// collection of RegisterElement and the only collection that raises change notifications.
        /// </summary>
        ObservableCollection<ElementVM> elements;
        /// <summary>
        /// Key index over registered local elements and external links; external nodes are kept
        /// separately in externalNodeVMsById and never appear here.
        /// </summary>
        Dictionary<Object, ElementVM> elementsById;
        Dictionary<Object, NodeVM> externalNodeVMsById;
        Dictionary<Object, LinkVM> externalLinkVMsById;

        /// <summary>
        /// At most one element is selected, focused or dragged at a time; each of these three
        /// references is replaced, never accumulated.
        /// </summary>
        ElementVM selectedElement;
        ElementVM focusedElement;
        ElementVM draggedElement;
        
        /// <summary>
        /// One-shot flag consumed by ClearFocus(ClearFocusEventArgs): when it is set, the next
        /// clear request only resets it and returns, so a click that landed on an element does not
        /// also clear focus and selection.
        /// </summary>
        private bool mouseDownOnElement;

        double canvasWidth = 0;
        double canvasHeight = 0;
        /// <summary>
        /// Starts at 0 and stays there until the first successful ZoomTo, because the
        /// CanvasScaleRate setter rejects values that are not above zero.
        /// </summary>
        double canvasScaleRate;
        Point canvasSizeAtScale1;
        /// <summary>
        /// A (NaN, NaN) center stands for "no explicit zoom center"; the single-argument ZoomTo
        /// passes the same value.
        /// </summary>
        Point canvasScaleCenter;
        double processIndicatorCanvasLeft;
        double processIndicatorCanvasTop;
        /// <summary>
        /// Starts hidden. BeforeNodeCreationCallback collapses it again, whichever code made it
        /// visible.
        /// </summary>
        Visibility processIndicatorVisibility = Visibility.Collapsed;
        #region Constructors

        /// <summary>
        /// The order of steps matters: graphType must be set before CreateElementsByTypeDictionary
        /// reads GraphType, and the event subscriptions come last, so no handler can run against
        /// uninitialised collections. model is still null at this point.
        /// </summary>
        public GraphVM(GraphType type)
        {
            graphType = type;
            links = new List<LinkVM>();
            nodes = new List<NodeVM>();
            elements = new ObservableCollection<ElementVM>();
            elementsById = new Dictionary<object, ElementVM>();
            externalNodeVMsById = new Dictionary<object, NodeVM>();
            externalLinkVMsById = new Dictionary<object, LinkVM>();
            externalLinks = new LinkVMList();
            canvasScaleCenter = new Point(double.NaN, double.NaN);
            
            CreateElementsByTypeDictionary();
            RegisterEvents();
        }

        /// <summary>
        /// Chains to the single-argument constructor, so the events are already subscribed by the
        /// time the model is assigned.
        /// </summary>
        public GraphVM(GraphType type, ModelVM model)
            : this(type)
        {
            this.model = model;
        }

        #endregion

        /// <summary>
        /// Empties every element store and rebuilds elementsByType instead of clearing it, so each
        /// declared type gets a fresh empty bucket and any bucket that RegisterElement added for an
        /// undeclared type is dropped. The selected, focused and dragged references and the Graph
        /// property of the removed elements are not changed here.
        /// </summary>
        protected void Clear()
        {
            links.Clear();
            nodes.Clear();
            elements.Clear();
            elementsById.Clear();
            externalNodeVMsById.Clear();
            externalLinkVMsById.Clear();
            externalLinks.Clear();
            CreateElementsByTypeDictionary();
        }

        /// <summary>
        /// Returns the first node in registration order, or null when the graph has no nodes.
        /// Derived graphs can override it to choose another node.
        /// </summary>
        public virtual NodeVM GetNodeForAutoSelection()
        {
            NodeVM node = null;

            if (Nodes.Count > 0)
            {
                node = Nodes[0];
            }

            return node;
        }
       

        #region Canvas Size and layout methods
        /// <summary>
        /// Computes the bounding extent of all nodes measured from the canvas origin. Width and
        /// height start at 0, so an empty graph gives (0, 0), and nodes at negative positions never
        /// reduce the result below zero. Example: a node at (10, 20) sized 100x50 and a node at
        /// (200, 5) sized 30x30 give right edges 110 and 230 and bottom edges 70 and 35, so the
        /// result is (230, 70).
        /// </summary>
        protected virtual Point CalculateRequiredCanvasSize()
        {
            double right,
                   bottom,
                   width = 0,
                   height = 0;

            foreach (NodeVM node in Nodes)
            {
                right = node.CanvasLeft + node.Width;
                bottom = node.CanvasTop + node.Height;

                width = Math.Max(width, right);
                height = Math.Max(height, bottom);
            }
          
            return new Point(width, height);
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Every GraphVM that is constructed subscribes to the same aggregator events, so every
        /// live graph receives every published event. Handlers that must act on only one graph,
        /// such as OnNodeCreationAnimationCompleted and OnClearFocus, filter for it themselves.
        /// </summary>
        private void RegisterEvents()
        {
            EventService.Aggregator.GetEvent<ExecuteCurrentToolEvent>().Subscribe(OnExecuteCurrentTool);
            EventService.Aggregator.GetEvent<CreateNodeEvent>().Subscribe(OnCreateNode);
            EventService.Aggregator.GetEvent<CreateLinkEvent>().Subscribe(OnCreateLink);
            EventService.Aggregator.GetEvent<NodeLayoutChangedEvent>().Subscribe(OnNodeLayoutChanged);
            EventService.Aggregator.GetEvent<ZoomEvent>().Subscribe(OnZoom);
            EventService.Aggregator.GetEvent<NodeViewCreatedEvent>().Subscribe(OnNodeViewCreated);
            EventService.Aggregator.GetEvent<LinkViewCreatedEvent>().Subscribe(OnLinkViewCreated);
            EventService.Aggregator.GetEvent<ExternalNodesChanged>().Subscribe(OnExternalNodesChanged);
            EventService.Aggregator.GetEvent<NodeCreationAnimationCompleted>().Subscribe(OnNodeCreationAnimationCompleted);
            EventService.Aggregator.GetEvent<ClearFocusEvent>().Subscribe(OnClearFocus);
        }

        /// <summary>
        /// For a step zoom, GetNextZoom*Level returns the current rate when no further level
        /// exists, and the equality check then turns the request into a no-op. ZoomTo already
        /// refreshes both buttons' IsEnabled; the extra branches here also switch the current tool
        /// back to Select when a limit is reached, so that the disabled zoom tool does not stay
        /// active.
        /// </summary>
        public void OnZoom(ZoomEventArgs e)
        {
            double zoomFactor;
            switch (e.ZoomType)
            {
                case ZoomType.ZoomIn:
                    zoomFactor = GetNextZoomInLevel();
                    if (zoomFactor != CanvasScaleRate)
                    {
                        ZoomTo(zoomFactor, e.Center);
                        if (!CanZoomIn())
                        {
                            if (Model.Tools.ZoomInToolButtonVM != null)
                            {
                                Model.Tools.ZoomInToolButtonVM.IsEnabled = false;
                                Model.Tools.CurrentToolType = ToolType.Select;
                            }
                        }

                        if (CanZoomOut())
                        {
                            if (Model.Tools.ZoomOutToolButtonVM != null)
                            {
                                Model.Tools.ZoomOutToolButtonVM.IsEnabled = true;
                            }
                        }
                    }
                    break;

                case ZoomType.ZoomOut:
                    zoomFactor = GetNextZoomOutLevel();
                    if (zoomFactor != CanvasScaleRate)
                    {
                        ZoomTo(zoomFactor, e.Center);
                        if (!CanZoomOut())
                        {
                            if (Model.Tools.ZoomOutToolButtonVM != null)
                            {
                                Model.Tools.ZoomOutToolButtonVM.IsEnabled = false;
                                Model.Tools.CurrentToolType = ToolType.Select;
                            }
                        }

                        if (CanZoomIn())
                        {
                            if (Model.Tools.ZoomInToolButtonVM != null)
                            {
                                Model.Tools.ZoomInToolButtonVM.IsEnabled = true;
                            }
                        }
                    }
                    break;

                case ZoomType.ZoomToDefault:
                    ZoomToDefaultRate();
                    break;

                case ZoomType.ZoomToFit:
                    throw new NotImplementedException("ZoomType.ZoomToFit not yet implemented by GraphVM.");

                case ZoomType.ZoomToRate:
                    // Zooming to an explicit rate skips values that are not above zero and the
                    // rate already in use. Unlike the step zooms, it does not touch the current
                    // tool.
                    if (e.ZoomRate > 0 && e.ZoomRate != CanvasScaleRate)
                    {
                        ZoomTo(e.ZoomRate, e.Center);
                    }
                    break;
            }
        }

        /// <summary>
        /// Empty hooks for derived graphs, called when the matching aggregator events arrive.
        /// </summary>
        public virtual void OnNodeLayoutChanged(NodeLayoutChangedEventArgs e)
        {
        }

        public virtual void OnNodeViewCreated(NodeViewCreatedEventArgs e)
        {
        }

        public virtual void OnLinkViewCreated(LinkViewCreatedEventArgs e)
        {
        }

        public virtual void RegisterExternalNodes()
        {
        }
        
        #region OnExternalNodesChanged
        /// <summary>
        /// The change arguments are ignored; any change to the external node collection leads to a
        /// full RegisterExternalNodes pass, which does nothing unless a derived graph overrides it.
        /// </summary>
        public void OnExternalNodesChanged(NotifyCollectionChangedEventArgs e)
        {
            RegisterExternalNodes();
        }
        #endregion

        /// <summary>
        /// Passes the element key, the mouse position and the MouseDownOnElement flag to the model,
        /// which decides what the active tool does with them.
        /// </summary>
        public void OnExecuteCurrentTool(ExecuteCurrentToolEventArgs e)
        {
            Model.ExecuteCurrentTool(e.ElementKey, e.MouseX, e.MouseY, MouseDownOnElement);
        }

        #region OnCreateNode
        /// <summary>
        /// The model is asked first and collects its reasons in messages. On refusal, only
        /// NodeCreationFailedEvent is published with those reasons, and the creation chain is not
        /// started.
        /// </summary>
        public void OnCreateNode(CreateNodeEventArgs e)
        {
            List<string> messages = new List<string>();
            if (Model.CanAddNodeOfType(e.NodeType, ref messages))
            {
                this.BeforeNodeCreation(e, BeforeNodeCreationCallback);// Create node animation will be handled here.
            }
            else
            {
                EventService.Aggregator.GetEvent<NodeCreationFailedEvent>().Publish(new NodeCreationFailedEventArgs(e, messages));
            }
        }

        /// <summary>
        /// This method will executed before the node create animation. Override to allow changing node values (e.g. image file) 
        /// and set node creation animation accordingly. CreateNodeEventArgs.CreationAnimation == None will cause the node to be created without
        /// animation. After executing the callback method, GraphVM.OnNodeCreationAnimationCompleted(e) will be called.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void BeforeNodeCreation(CreateNodeEventArgs e, Action<CreateNodeEventArgs> callback)
        {
            // The default version calls the callback synchronously. An override may defer the
            // call, for example until a user choice is made, but the chain stops unless the
            // callback is eventually invoked.
            callback.Invoke(e);
        }

        /// <summary>
        /// On cancellation the single CancelMessage is wrapped in a list so that the
        /// cancelled-animation event carries the same argument type as a validation failure.
        /// </summary>
        private void BeforeNodeCreationCallback(CreateNodeEventArgs e)
        {
            ProcessIndicatorVisibility = Visibility.Collapsed;

            if (!e.Cancel)
            {
                if (e.CreationAnimation != NodeCreationAnimationType.None)
                {
                    // Whoever runs the animation is responsible for publishing
                    // NodeCreationAnimationCompleted afterwards; this graph receives that event
                    // through its subscription and then creates the node.
                    EventService.Aggregator.GetEvent<RunNodeCreationAnimation>().Publish(e);
                }
                else
                {
                    // Without an animation the completion step runs at once on this graph,
                    // bypassing the aggregator.
                    OnNodeCreationAnimationCompleted(e);
                }
            }
            else
            {
                List<string> messages = new List<string>();
                messages.Add(e.CancelMessage);
                EventService.Aggregator.GetEvent<RunNodeCreationCancelledAnimation>().Publish(new NodeCreationFailedEventArgs(e, messages));
            }
        }

        /// <summary>
        /// OnNodeCreationAnimationCompleted must be called (immediatley or afetr event aggregation) after the create node animation is copleted.
        /// This method creates the node in the model, then adds it to the graph.
        /// </summary>
        /// <param name="e"></param>
        public void OnNodeCreationAnimationCompleted(CreateNodeEventArgs e)
        {
            // Every graph receives the completion event, so only the graph named as target creates
            // the node; this keeps one request from creating a node in each open graph.
            if (e.TargetGraphVM == this)
            {
                NodeVM node = Model.CreateNode(e.NodeType, this, e.CanvasLeft, e.CanvasTop, e.Width, e.Height, e.CreationMode, e.CreationAnimation);
                EventService.Aggregator.GetEvent<NodeCreatedEvent>().Publish(new NodeCreatedEventArgs(this, node, e));


                // Disable the node button if "one instance max" was checked and we have created one instance.
                List<string> messages = new List<string>();
                // The check is repeated after creation, so the tool button is disabled as soon as
                // this node makes further nodes of the type unacceptable, for example when a
                // one-instance type now has its single instance.
                if (!Model.CanAddNodeOfType(e.NodeType, ref messages))
                {
                    Model.DisableElementToolButton(e.NodeType);
                }
            }
            
        }
        
        #endregion
      
        /// <summary>
        /// Dispatches on the element type's subclass. Any other ElementType gives 0.
        /// </summary>
        internal int CountElementsOfType(ElementType elementType)
        {
            if (elementType is NodeType)
            {
                NodeType nodeType = elementType as NodeType;
                return CountNodesOfType(nodeType);
            }

            if (elementType is LinkType)
            {
                LinkType linkType = elementType as LinkType;
                return CountLinksOfType(linkType);
            }

            return 0;
        }

        /// <summary>
        /// Counts by the view-model runtime type of the node type, using the ElementsByType
        /// buckets; a runtime type with no bucket counts as 0.
        /// </summary>
        internal int CountNodesOfType(NodeType nodeType)
        {
            int n = 0;
            Type type = nodeType.TypeDefinition.ViewModelRuntimeType;
            if (ElementsByType.ContainsKey(type))
            {
                n = ElementsByType[type].Count;
            }
            return n;
        }

        /// <summary>
        /// Uses the same bucket lookup as CountNodesOfType, so externally registered links of the
        /// type are included in the count as well.
        /// </summary>
        internal int CountLinksOfType(LinkType linkType)
        {
            int n = 0;
            Type type = linkType.TypeDefinition.ViewModelRuntimeType;
            if (ElementsByType.ContainsKey(type))
            {
                n = ElementsByType[type].Count;
            }
            return n;
        }
        
        #region OnCreateLink
        /// <summary>
        /// Link creation, including its validation, happens entirely in the model; this graph is
        /// passed along as the owner.
        /// </summary>
        public void OnCreateLink(CreateLinkEventArgs e)
        {
            Model.CreateLink(e.SourceNodeVM, e.TargetNodeVM, e.LinkType, this);
        }

        /// <summary>
        /// Lets code that changes the ExternalLinks list from outside notify bindings, since
        /// LinkVMList changes are not announced by this class.
        /// </summary>
        public void RaiseExternalLinksChanged()
        {
            RaisePropertyChanged("ExternalLinks");
        }
        #endregion
        #endregion

        #region CreateElementsByTypeDictionary
        /// <summary>
        /// Dictionary.Add throws when two declared node or link types share the same
        /// ViewModelRuntimeType, so each runtime type may be declared only once per graph type.
        /// </summary>
        private void CreateElementsByTypeDictionary()
        {
            elementsByType = new Dictionary<Type, List<ElementVM>>();
            foreach (NodeType nodeType in GraphType.NodeTypes.Values)
            {
                elementsByType.Add(nodeType.TypeDefinition.ViewModelRuntimeType, new List<ElementVM>());
            }

            foreach (LinkType linkType in GraphType.LinkTypes.Values)
            {
                elementsByType.Add(linkType.TypeDefinition.ViewModelRuntimeType, new List<ElementVM>());
            }
        }
        #endregion

        #region Selection
        /// <summary>
        /// Raises the change notification only when there was a focused element.
        /// </summary>
        private void ClearFocus()
        {
            if (FocusedElement != null)
            {
                FocusedElement.IsFocused = false;
                FocusedElement = null;
                RaisePropertyChanged("FocusedElement");
            }
        }

        /// <summary>
        /// The neighbours are reset first, outgoing links of a node or the source node of a link,
        /// so no highlight outlives the selection. The selectedElement field is written directly
        /// because setting the SelectedElement property to null would call ClearSelection again.
        /// </summary>
        private void ClearSelection()
        {
            if (SelectedElement != null)
            {
                ElementVM oldSelectedElement = SelectedElement;
                if (SelectedElement is NodeVM)
                {
                    UnselectOutgoingLinks(SelectedElement as NodeVM);
                }
                else if (SelectedElement is LinkVM)
                {
                    UnselectSourceNode(SelectedElement as LinkVM);
                }

                selectedElement.SelectionState = SelectionState.Unselected;
                selectedElement = null;

                RaisePropertyChanged("SelectedElement");
                OnSelectionCleared(oldSelectedElement);
            }
        }

        /// <summary>
        /// Puts the element back on its type's normal ZLevel after selection had raised it to
        /// ZLevelWhenSelected.
        /// </summary>
        protected virtual void OnSelectionCleared(ElementVM oldSelectedElement)
        {
            if (oldSelectedElement is NodeVM)
            {
                NodeVM node = oldSelectedElement as NodeVM;
                oldSelectedElement.ZIndex = node.NodeType.TypeDefinition.ZLevel;
            }
            else if (oldSelectedElement is LinkVM)
            {
                LinkVM link = oldSelectedElement as LinkVM;
                oldSelectedElement.ZIndex = link.LinkType.TypeDefinition.ZLevel;
            }
        }

        /// <summary>
        /// The local key index is checked first and the external nodes second, so external nodes
        /// can be selected but external links can only be found through elementsById. An unknown id
        /// is ignored without notice.
        /// </summary>
        private void SelectElement(Object elementId, SelectionState selectionState)
        {
            
            ElementVM elementVM = FindElementVM(elementId);
            if (elementVM == null)
            {
                elementVM = FindExternalNodeVM(elementId);
            }

            if (elementVM != null)
            {
                OnSelectedElementChanged(SelectedElement, elementVM, selectionState);
            }
        }

        /// <summary>
        /// When the same element is selected again, the clean-up of the old element is skipped and
        /// only its state is updated. With ShowAllLinks off, links are visible only around the
        /// current selection: the old node's outgoing links, or the old link's source's outgoing
        /// links, are collapsed before the new node's outgoing links are shown.
        /// </summary>
        protected virtual void OnSelectedElementChanged(ElementVM oldSelectedElement, ElementVM newSelectedElement, SelectionState newSelectionState)
        {
            if (oldSelectedElement != null && oldSelectedElement != newSelectedElement)
            {
                if (oldSelectedElement is NodeVM)
                {
                    UnselectOutgoingLinks(oldSelectedElement as NodeVM);
                    if (!Model.ShowAllLinks)
                    {
                        HideOutgoingLinks(oldSelectedElement as NodeVM);
                    }

                    NodeVM node = oldSelectedElement as NodeVM;
                    oldSelectedElement.ZIndex = node.NodeType.TypeDefinition.ZLevel;
                }
                else if (oldSelectedElement is LinkVM)
                {
                    UnselectSourceNode(oldSelectedElement as LinkVM);
                    if (!Model.ShowAllLinks)
                    {
                        HideOutgoingLinks((oldSelectedElement as LinkVM).Source);
                    }
                    LinkVM link = oldSelectedElement as LinkVM;
                    oldSelectedElement.ZIndex = link.LinkType.TypeDefinition.ZLevel;
                }
                oldSelectedElement.SelectionState = SelectionState.Unselected;
            }

            // The new element is forced visible because a link chosen from elsewhere may currently
            // be collapsed.
            newSelectedElement.Visibility = Visibility.Visible;
            newSelectedElement.SelectionState = newSelectionState;
            selectedElement = newSelectedElement;
            RaisePropertyChanged("SelectedElement");

            // A selected node is lifted to ZLevelWhenSelected and highlights its outgoing links; a
            // selected link highlights its source node instead.
            if (newSelectedElement is NodeVM)
            {
                NodeVM node = newSelectedElement as NodeVM;
                node.ZIndex = node.NodeType.TypeDefinition.ZLevelWhenSelected;
                if (!Model.ShowAllLinks)
                {
                    ShowOutgoingLinks(newSelectedElement as NodeVM);
                }
                HighlightOutgoingLinks(newSelectedElement as NodeVM);
            }
            else if (newSelectedElement is LinkVM)
            {
                HighlightSourceNode(newSelectedElement as LinkVM);
                LinkVM link = newSelectedElement as LinkVM;
                link.ZIndex = link.LinkType.TypeDefinition.ZLevelWhenSelected;
            }
        }

        /// <summary>
        /// Does nothing for a link without a source node; the same null check guards
        /// UnselectSourceNode.
        /// </summary>
        protected void HighlightSourceNode(LinkVM linkVM)
        {
            if (linkVM.Source != null)
            {
                linkVM.Source.SelectionState = SelectionState.Highlighted;
            }
        }

        protected void UnselectSourceNode(LinkVM linkVM)
        {
            if (linkVM.Source != null)
            {
                linkVM.Source.SelectionState = SelectionState.Unselected;
            }
        }

        /// <summary>
        /// The four helpers below each re-scan Links through GetOutgoingLinks and change only the
        /// state or visibility of the links found.
        /// </summary>
        protected void HighlightOutgoingLinks(NodeVM nodeVM)
        {
            List<LinkVM> outgoingLinks = GetOutgoingLinks(nodeVM);
            foreach (LinkVM link in outgoingLinks)
            {
                link.SelectionState = SelectionState.Highlighted;
            }
        }

        protected void UnselectOutgoingLinks(NodeVM nodeVM)
        {
            List<LinkVM> outgoingLinks = GetOutgoingLinks(nodeVM);
            foreach (LinkVM link in outgoingLinks)
            {
                link.SelectionState = SelectionState.Unselected;
            }
        }

        protected void HideOutgoingLinks(NodeVM nodeVM)
        {
            List<LinkVM> outgoingLinks = GetOutgoingLinks(nodeVM);
            foreach (LinkVM link in outgoingLinks)
            {
                link.Visibility = Visibility.Collapsed;
            }
        }

        protected void ShowOutgoingLinks(NodeVM nodeVM)
        {
            List<LinkVM> outgoingLinks = GetOutgoingLinks(nodeVM);
            foreach (LinkVM link in outgoingLinks)
            {
                link.Visibility = Visibility.Visible;
            }
        }
        #endregion

        #region Get Links by Type
        /// <summary>
        /// Scans every link, external ones included, in O(number of links). Each call builds a new
        /// list that the caller may modify freely.
        /// </summary>
        internal List<LinkVM> GetOutgoingLinks(NodeVM sourceNode)
        {
            List<LinkVM> outgoingLinks = new List<LinkVM>();

            foreach (LinkVM linkVM in Links)
            {
                if (linkVM.Source == sourceNode)
                {
                    outgoingLinks.Add(linkVM);
                }
            }

            return outgoingLinks;
        }

        /// <summary>
        /// Same scan as GetOutgoingLinks, but also requires the exact LinkType instance, compared
        /// by reference.
        /// </summary>
        internal List<LinkVM> GetOutgoingLinksOfType(NodeVM sourceNode, LinkType linkType)
        {
            List<LinkVM> outgoingLinks = new List<LinkVM>();

            foreach (LinkVM linkVM in Links)
            {
                if ((linkVM.Source == sourceNode) && (linkVM.LinkType == linkType))
                {
                    outgoingLinks.Add(linkVM);
                }
            }

            return outgoingLinks;
        }

        /// <summary>
        /// Mirrors GetOutgoingLinks on the Target end.
        /// </summary>
        internal List<LinkVM> GetIncomingLinks(NodeVM targetNode)
        {
            List<LinkVM> incomingLinks = new List<LinkVM>();

            foreach (LinkVM linkVM in Links)
            {
                if (linkVM.Target == targetNode)
                {
                    incomingLinks.Add(linkVM);
                }
            }

            return incomingLinks;
        }

        internal List<LinkVM> GetIncomingLinksOfType(NodeVM targetNode, LinkType linkType)
        {
            List<LinkVM> incomingLinks = new List<LinkVM>();

            foreach (LinkVM linkVM in Links)
            {
                if ((linkVM.Target == targetNode) && (linkVM.LinkType == linkType))
                {
                    incomingLinks.Add(linkVM);
                }
            }

            return incomingLinks;
        }
        #endregion

        #region Focus
        /// <summary>
        /// Looks only in the local key index, so, unlike SelectElement, an external node can never
        /// receive focus. Focusing the element that is already focused changes nothing and raises
        /// no notification.
        /// </summary>
        private void FocusElement(Object elementId)
        {
            ElementVM elementVM = FindElementVM(elementId);
            if (elementVM != null)
            {
                if (FocusedElement != elementVM)
                {
                    if (FocusedElement != null)
                    {
                        FocusedElement.IsFocused = false;
                    }
                    elementVM.IsFocused = true;
                    FocusedElement = elementVM;
                    RaisePropertyChanged("FocusedElement");
                }
            }
        }
        #endregion

        #region Element Search
        /// <summary>
        /// Returns null for an unknown key. Dictionary.ContainsKey throws on a null key, so callers
        /// must pass a non-null key.
        /// </summary>
        public ElementVM FindElementVM(object key)
        {
            ElementVM element = null;
            if (elementsById.ContainsKey(key))
            {
                element = elementsById[key];
            }

            return element;
        }

       
        /// <summary>
        /// Same lookup as FindElementVM, limited to nodes registered through RegisterExternalNode.
        /// </summary>
        public NodeVM FindExternalNodeVM(object key)
        {
            NodeVM node = null;
            if (externalNodeVMsById.ContainsKey(key))
            {
                node = externalNodeVMsById[key];
            }

            return node;
        }

        /// <summary>
        /// Same lookup, limited to links registered through RegisterExternalLink.
        /// </summary>
        public LinkVM FindExternalLinkVM(object key)
        {
            LinkVM link = null;
            if (externalLinkVMsById.ContainsKey(key))
            {
                link = externalLinkVMsById[key];
            }

            return link;
        }
        #endregion

        #region RegisterExternalNode
        /// <summary>
        /// The node is attached to this graph through its Graph property, but it is not added to
        /// Nodes, Elements, the type buckets or the key index, so it is not counted, laid out or
        /// deleted here. When a key is registered twice, the first node stays in the index.
        /// </summary>
        public void RegisterExternalNode(NodeVM nodeVM)
        {
            // nodes are not stored ...

            nodeVM.Graph = this;
            if (!externalNodeVMsById.ContainsKey(nodeVM.Key))
            {
                externalNodeVMsById.Add(nodeVM.Key, nodeVM);
            }
        }
        
        /// <summary>
        /// Clears only the index. The nodes keep this graph in their Graph property.
        /// </summary>
        protected void UnregisterExternalNodes()
        {
            externalNodeVMsById.Clear();
        }
        #endregion

        #region RegisterExternalLink/UnregisterExternalLink
        /// <summary>
        /// Each collection is guarded by its own containment check, so calling this again for the
        /// same link is harmless. The setup in the last block runs only the first time the link's
        /// key is registered.
        /// </summary>
        public void RegisterExternalLink(LinkVM linkVM)
        {
            linkVM.Graph = this;
            Type linkType = linkVM.GetType();

            if (!externalLinks.Contains(linkVM))
            {
                externalLinks.Add(linkVM);
            }

            if (!elementsByType.ContainsKey(linkType))
            {
                elementsByType.Add(linkType, new List<ElementVM>());
            }

            if (!elementsByType[linkType].Contains(linkVM))
            {
                elementsByType[linkType].Add(linkVM);
            }

            if (!elementsById.ContainsKey(linkVM.Key))
            {
                elementsById.Add(linkVM.Key, linkVM);
            }

            if (!externalLinkVMsById.ContainsKey(linkVM.Key))
            {
                externalLinkVMsById.Add(linkVM.Key, linkVM);

                /* 
                 * External links are also stored in links for hit detection.
                 */
                links.Add(linkVM);

                // An external link is placed on its type's base ZLevel and its end nodes are told
                // to refresh their connection state, matching what RegisterElement does for local
                // links.
                linkVM.ZIndex = linkVM.LinkType.TypeDefinition.ZLevel;

                if (linkVM.Source != null)
                {
                    linkVM.Source.RaiseConnectionStateChanged();
                }
                if (linkVM.Target != null)
                {
                    linkVM.Target.RaiseConnectionStateChanged();
                }

                // With ShowAllLinks on, the link is visible. Otherwise it stays collapsed unless
                // it is already selected or highlighted, for example because its source node is
                // the current selection.
                if (Model.ShowAllLinks)
                {
                    linkVM.Visibility = Visibility.Visible;
                }
                else if (linkVM.SelectionState == SelectionState.Unselected)
                {
                    linkVM.Visibility = Visibility.Collapsed;
                }
                else
                {
                    linkVM.Visibility = Visibility.Visible;
                }

                
            }
        }

        /// <summary>
        /// Removes the link from every store RegisterExternalLink filled. The end nodes are
        /// notified after the removal so that their connection state no longer counts this link.
        /// </summary>
        public void UnregisterExternalLink(LinkVM linkVM)
        {
            linkVM.Graph = null;
            Type linkType = linkVM.GetType();

            if (links.Contains(linkVM))
            {
                links.Remove(linkVM);
            }

            if (externalLinks.Contains(linkVM))
            {
                externalLinks.Remove(linkVM);
            }

            if (elementsByType.ContainsKey(linkType) && elementsByType[linkType].Contains(linkVM))
            {
                elementsByType[linkType].Remove(linkVM);
            }

            if (elementsById.ContainsKey(linkVM.Key))
            {
                elementsById.Remove(linkVM.Key);
            }

            if (externalLinkVMsById.ContainsKey(linkVM.Key))
            {
                externalLinkVMsById.Remove(linkVM.Key);
            }

            // Same as in RegisterExternalLink...
            if (linkVM.Source != null)
            {
                linkVM.Source.RaiseConnectionStateChanged();
            }
            if (linkVM.Target != null)
            {
                linkVM.Target.RaiseConnectionStateChanged();
            }
        }
        #endregion

        #region RegisterNode/UnregisterNode
        /// <summary>
        /// Registers into the default Elements collection.
        /// </summary>
        public void RegisterElement(ElementVM elementVM)
        {
            RegisterElement(elementVM, elements);
        }

        /// <summary>
        /// Every step is guarded by a containment check, so registration is idempotent. The link or
        /// node setup and the model's tool button refresh run only when the element is newly added
        /// to links or nodes; a repeated call leaves elementType null and skips the refresh.
        /// </summary>
        public void RegisterElement(ElementVM elementVM, ObservableCollection<ElementVM> elementCollection)
        {
            ElementType elementType = null;

            elementVM.Graph = this;
            if (!elementCollection.Contains(elementVM))
            {
                elementCollection.Add(elementVM);
            }

            // The type bucket is created on demand here, so element classes that the graph type
            // does not declare are still indexed and counted.
            Type type = elementVM.GetType();
            if (!elementsByType.ContainsKey(type))
            {
                elementsByType.Add(type, new List<ElementVM>());
            }

            if (!elementsByType[type].Contains(elementVM))
            {
                elementsByType[type].Add(elementVM);
            }

            if (!elementsById.ContainsKey(elementVM.Key))
            {
                elementsById.Add(elementVM.Key, elementVM);
            }

            // A new link is placed on its type's base ZLevel, and its end nodes re-evaluate their
            // connection state now that the link exists.
            if (elementVM is LinkVM && !links.Contains(elementVM as LinkVM))
            {
                LinkVM link = elementVM as LinkVM;
                elementType = link.LinkType;
                link.ZIndex = link.LinkType.TypeDefinition.ZLevel;
                links.Add(link);
                if (link.Source != null)
                {
                    link.Source.RaiseConnectionStateChanged();
                }
                if (link.Target != null)
                {
                    link.Target.RaiseConnectionStateChanged();
                }
            }

            if (elementVM is NodeVM && !nodes.Contains(elementVM as NodeVM))
            {
                NodeVM node = elementVM as NodeVM;
                elementType = node.NodeType;
                node.ZIndex = node.NodeType.TypeDefinition.ZLevel;
                nodes.Add(node);
            }

            if (elementType != null)
            {
                Model.UpdateElementToolButton(elementType, this);
            }
        }

        /// <summary>
        /// Reverses RegisterElement for the default Elements collection only; an element registered
        /// into another collection stays in that collection. As on registration, the tool button
        /// refresh runs only when the element was actually removed from links or nodes.
        /// </summary>
        public void UnregisterElement(ElementVM elementVM)
        {
            ElementType elementType = null;

            elementVM.Graph = null;

            if (elements.Contains(elementVM))
            {
                elements.Remove(elementVM);
            }

            Type type = elementVM.GetType();
            if (elementsByType.ContainsKey(type) && elementsByType[type].Contains(elementVM))
            {
                elementsByType[type].Remove(elementVM);
            }

            if (elementsById.ContainsKey(elementVM.Key))
            {
                elementsById.Remove(elementVM.Key);
            }

            if (elementVM is LinkVM && links.Contains(elementVM as LinkVM))
            {
                LinkVM link = elementVM as LinkVM;
                elementType = link.LinkType;
                links.Remove(elementVM as LinkVM);
            }

            if (elementVM is NodeVM && nodes.Contains(elementVM as NodeVM))
            {
                NodeVM node = elementVM as NodeVM;
                elementType = node.NodeType;
                nodes.Remove(elementVM as NodeVM);
            }

            if (elementType != null)
            {
                Model.UpdateElementToolButton(elementType, this);
            }
        }
        #endregion

        /// <summary>
        /// The mouse-down flag suppresses exactly one clear request and is reset in the process.
        /// Otherwise focus is always cleared, and selection only when asked; with ShowAllLinks off,
        /// the model then collapses the links that are no longer selected.
        /// </summary>
        public void ClearFocus(ClearFocusEventArgs e)
        {
            if (MouseDownOnElement)
            {
                MouseDownOnElement = false;
                return;
                
            }
            ClearFocus();

            if (e.AlsoClearSelection)
            {
                ClearSelection();
                if (!Model.ShowAllLinks)
                {
                    Model.HideUnselectedLinks();
                }
            }
        }

        /// <summary>
        /// Requests whose target state is ordered below Selected in the SelectionState enum are
        /// ignored. Focus follows the request: the element is focused, or any existing focus is
        /// cleared.
        /// </summary>
        public void SelectElement(SelectElementEventArgs e)
        {
            if (e.ToSelectionState >= SelectionState.Selected)
            {
                SelectElement(e.SelectElementId, e.ToSelectionState);

                if (e.FocusElement)
                {
                    FocusElement(e.SelectElementId);
                }
                else
                {
                    ClearFocus();
                }
            }
        }

        /// <summary>
        /// Only one element can be dragged at a time; a start request is ignored while another
        /// element is being dragged or when the key is unknown.
        /// </summary>
        public void StartDragElement(DragNodeEventArgs e)
        {
            ElementVM element = FindElementVM(e.ElementKey);
            if (element != null && DraggedElement == null)
            {
                element.IsDragged = true;
                DraggedElement = element;
            }
        }

        /// <summary>
        /// Ends the drag only for the element that started it, so a stray end event for another key
        /// leaves the current drag in place.
        /// </summary>
        public void EndDragElement(DragNodeEventArgs e)
        {
            ElementVM element = FindElementVM(e.ElementKey);
            if (element != null && DraggedElement == element)
            {
                element.IsDragged = false;
                DraggedElement = null;
            }
        }

        #region Public Properties

        /// <summary>
        /// Links includes external links while Nodes excludes external nodes, so the count covers
        /// local nodes plus local and external links.
        /// </summary>
        public int ElementCount
        {
            get { return Links.Count + Nodes.Count; }
        }

        public ModelVM Model
        {
            get { return model; }
            set { model = value; }
        }

        public GraphType GraphType
        {
            get { return graphType; }
        }

        public List<NodeVM> Nodes
        {
            get { return nodes; }
        }

        public List<LinkVM> Links
        {
            get { return links; }
        }

        protected Dictionary<Type, List<ElementVM>> ElementsByType
        {
            get { return elementsByType; }
        }

        public ObservableCollection<ElementVM> Elements
        {
            get { return elements; }
            set { elements = value; }
        }

        /// <summary>
        /// A non-null value goes through SelectElement with focus off, so setting this property
        /// also clears focus. Null goes through ClearSelection. The value's Key is looked up in the
        /// indexes; when it is found in neither, only the change notification is raised.
        /// </summary>
        public ElementVM SelectedElement
        {
            get { return selectedElement; }
            set
            {
                ElementVM oldSelectedElement = value;
                if (selectedElement != value)
                {
                    if (value != null)
                    {
                        this.SelectElement(new SelectElementEventArgs(oldSelectedElement.Key, SelectionState.Selected, false));
                    }
                    else
                    {
                        ClearSelection();
                    }

                    RaisePropertyChanged("SelectedElement");
                }
            }
        }

        public ElementVM FocusedElement
        {
            get { return focusedElement; }
            set { focusedElement = value; }
        }

        public ElementVM DraggedElement
        {
            get { return draggedElement; }
            set { draggedElement = value; }
        }

        /// <summary>
        /// Returns a copy, so callers can change it without touching the index. An unknown runtime
        /// type gives null rather than an empty list. The match is on the exact runtime type;
        /// subclasses sit in buckets of their own.
        /// </summary>
        public List<ElementVM> GetElementsOfType(Type elementRuntimeType)
        {
            List<ElementVM> elementsOfType = null;
            if (elementsByType.ContainsKey(elementRuntimeType))
            {
                elementsOfType = new List<ElementVM>();
                foreach (ElementVM element in elementsByType[elementRuntimeType])
                {
                    elementsOfType.Add(element);
                }
            }

            return elementsOfType;
        }

        /// <summary>
        /// Builds a new snapshot list on every read.
        /// </summary>
        public List<NodeVM> ExternalNodes
        {
            get
            {
                List<NodeVM> externalNodes = new List<NodeVM>();
                foreach (NodeVM node in externalNodeVMsById.Values)
                {
                    externalNodes.Add(node);
                }

                return externalNodes;
            }
        }
        /// <summary>
        /// Returns the live list; code that changes it should call RaiseExternalLinksChanged.
        /// </summary>
        public LinkVMList ExternalLinks
        {
            get { return externalLinks; }
        }

        public bool MouseDownOnElement
        {
            get { return mouseDownOnElement; }
            set { mouseDownOnElement = value; }
        }


        #endregion

        #region "Validation/CRUD-Methods"
        /// <summary>
        /// Every failing rule adds its own message, so callers receive all the reasons at once. The
        /// limit check compares the current count for equality with MaxInstancesInGraph; for
        /// example, with a maximum of 1 and one node of that type present, the result is false with
        /// the "maximum reached" message.
        /// </summary>
        public virtual bool CanAddNode(NodeVM node, ref List<string> messages)
        {
            bool result = true;

            NodeTypeDefinition nodeTypeDef = node.NodeType.TypeDefinition;

            if (Nodes.Contains(node))
            {
                result = false;
                messages.Add("Node is already part of this graph.");
            }

            if (ElementsByType[nodeTypeDef.ViewModelRuntimeType].Count == nodeTypeDef.MaxInstancesInGraph)
            {
                result = false;
                messages.Add("Maximum number of node instances in graph (" + nodeTypeDef.MaxInstancesInGraph + ") has already been reached.");
            }

            return result;
        }

        /// <summary>
        /// The base graph accepts every node type; derived graphs can override this to add rules.
        /// </summary>
        public virtual bool CanAddNodeOfType(NodeType nodeType, ref List<string> messages)
        {
            return true;
        }

        /// <summary>
        /// Applies the per-graph link instance limit using the same equality test as CanAddNode,
        /// for example a maximum of 2 with two links of the type present gives false.
        /// </summary>
        public virtual bool CanAddLink(LinkType linkType, NodeVM source, NodeVM target, ref List<string> messages)
        {
            bool result = true;

            LinkTypeDefinition linkTypeDef = linkType.TypeDefinition;

            if (ElementsByType[linkTypeDef.ViewModelRuntimeType].Count == linkTypeDef.MaxInstancesInGraph)
            {
                result = false;
                messages.Add("Maximum number of link instances in graph (" + linkTypeDef.MaxInstancesInGraph + ") has already been reached.");
            }

            return result;
        }

         /// <summary>
         /// Adds a duplicate check on top of the type limit, and like CanAddNode it reports both
         /// failures when both apply.
         /// </summary>
         public bool CanAddLink(LinkVM link, ref List<string> messages)
        {
            bool result = true;

            LinkTypeDefinition linkTypeDef = link.LinkType.TypeDefinition;

            if (Links.Contains(link))
            {
                result = false;
                messages.Add("Link is already part of this graph.");
            }

            if (ElementsByType[linkTypeDef.ViewModelRuntimeType].Count == linkTypeDef.MaxInstancesInGraph)
            {
                result = false;
                messages.Add("Maximum number of link instances in graph (" + linkTypeDef.MaxInstancesInGraph + ") has already been reached.");
            }

            return result;
        }

        /// <summary>
        /// Reasons are appended to SecondaryText, each on a new line. The minimum rule refuses the
        /// deletion when the current count equals MinInstancesInGraph, for example a minimum of 1
        /// with a single node of that type left.
        /// </summary>
        public virtual bool CanDeleteNode(NodeVM nodeVM, NotificationArgs notificationArgs)
        {
            bool result = true;

            NodeTypeDefinition nodeTypeDef = nodeVM.NodeType.TypeDefinition;

            if (!Nodes.Contains(nodeVM))
            {
                result = false;
                notificationArgs.SecondaryText += "\nNode is not part of the Graph.";
            }

            if (ElementsByType[nodeTypeDef.ViewModelRuntimeType].Count == nodeTypeDef.MinInstancesInGraph)
            {
                result = false;
                notificationArgs.SecondaryText += "\nNumber of node instances in graph will fall short of minimum number (" + nodeTypeDef.MinInstancesInGraph + ") .";
            }

            return result;
        }

        /// <summary>
        /// Unlike UnregisterElement, this removes the node only from Nodes, its type bucket and
        /// Elements; the key index, the node's Graph property and the tool buttons are left as they
        /// are.
        /// </summary>
        public virtual void DoDeleteNode(NodeVM node)
        {
            Nodes.Remove(node);
            ElementsByType[node.NodeType.TypeDefinition.ViewModelRuntimeType].Remove(node);
            Elements.Remove(node);
        }

        /// <summary>
        /// Stores the position on the node, then registers it into the default Elements collection,
        /// which also refreshes the node type's tool button.
        /// </summary>
        public virtual void DoAddNode(NodeVM node, double canvasLeft, double canvasTop)
        {
            node.CanvasLeft = canvasLeft;
            node.CanvasTop = canvasTop;
            RegisterElement(node);
        }

        /// <summary>
        /// Mirrors CanDeleteNode for links, with the same newline-prefixed messages and the same
        /// equality test against MinInstancesInGraph.
        /// </summary>
        public virtual bool CanDeleteLink(LinkVM linkVM, NotificationArgs notificationArgs)
        {
            bool result = true;

            LinkTypeDefinition linkTypeDef = linkVM.LinkType.TypeDefinition;

            if (!Links.Contains(linkVM))
            {
                result = false;
                notificationArgs.SecondaryText += "\nLink is not part of the Graph.";
            }

            if (ElementsByType[linkTypeDef.ViewModelRuntimeType].Count == linkTypeDef.MinInstancesInGraph)
            {
                result = false;
                notificationArgs.SecondaryText += "\nNumber of link instances in graph will fall short of minimum number (" + linkTypeDef.MinInstancesInGraph + ") .";
            }

            return result;
        }

        /// <summary>
        /// Only the link itself is registered; the source and target arguments are not used in the
        /// base version.
        /// </summary>
        public virtual void DoAddLink(LinkVM link, NodeVM source, NodeVM target)
        {
            RegisterElement(link);
        }

        /// <summary>
        /// Same partial removal as DoDeleteNode, applied to Links, the link's type bucket and
        /// Elements.
        /// </summary>
        public virtual void DoDeleteLink(LinkVM link)
        {
            Links.Remove(link);
            ElementsByType[link.LinkType.TypeDefinition.ViewModelRuntimeType].Remove(link);
            Elements.Remove(link);
        }
        #endregion

        #region Process Indicator
        /// <summary>
        /// The process indicator setters below raise their notification on every assignment, even
        /// when the value does not change.
        /// </summary>
        public double ProcessIndicatorCanvasLeft
        {
            get { return processIndicatorCanvasLeft; }
            set
            {
                processIndicatorCanvasLeft = value;
                RaisePropertyChanged("ProcessIndicatorCanvasLeft");
            }
        }

        public double ProcessIndicatorCanvasTop
        {
            get { return processIndicatorCanvasTop; }
            set
            {
                processIndicatorCanvasTop = value;
                RaisePropertyChanged("ProcessIndicatorCanvasTop");
            }
        }

        public Visibility ProcessIndicatorVisibility
        {
            get { return processIndicatorVisibility; }
            set
            {
                processIndicatorVisibility = value;
                RaisePropertyChanged("ProcessIndicatorVisibility");
            }
        }
        #endregion

        public double CanvasWidth
        {
            get { return canvasWidth; }
            set
            {
                canvasWidth = value;
                RaisePropertyChanged("CanvasWidth");
            }
        }

        public double CanvasHeight
        {
            get { return canvasHeight; }
            set
            {
                canvasHeight = value;
                RaisePropertyChanged("CanvasHeight");
            }
        }

        /// <summary>
        /// Values that are not above zero are dropped silently, so once a rate has been set it
        /// stays positive.
        /// </summary>
        public double CanvasScaleRate
        {
            get { return canvasScaleRate; }
            set
            {
                if (value > 0)
                {
                    canvasScaleRate = value;
                    RaisePropertyChanged("CanvasScaleRate");
                }
            }
        }

        /// <summary>
        /// Receives the NaN point when no center is given; consumers are expected to treat that as
        /// "use a default center".
        /// </summary>
        public Point CanvasScaleCenter
        {
            get { return canvasScaleCenter; }
            set
            {
                canvasScaleCenter = value;
                RaisePropertyChanged("CanvasScaleCenter");
            }
        }

        /// <summary>
        /// Assigning the unscaled size re-applies the current rate through ZoomTo, which also
        /// refreshes the zoom buttons. While the rate is still 0, ZoomTo does nothing and only the
        /// notification is raised.
        /// </summary>
        public Point CanvasSizeAtScale1
        {
            get
            {
                return canvasSizeAtScale1;
            }

            set
            {
                canvasSizeAtScale1 = value;

                ZoomTo(CanvasScaleRate);

                RaisePropertyChanged("CanvasSizeAtScale1");

            }
        }

        #region Canvas Zoom Methods
        #region GetMin/Max Position and Dimension
        /// <summary>
        /// With the default anchor (0, 0) and a client area starting at the origin, the minimum
        /// left is 0. An anchor of (20, 0) would give -20 and allow the node 20 units left of the
        /// origin.
        /// </summary>
        public double GetMinLeft(NodeVM nodeVM)
        {
            Point anchorPoint = GetAnchorPoint(nodeVM);
            Rect clientArea = GetClientArea();

            return 0 - anchorPoint.X - clientArea.Left;
        }

        /// <summary>
        /// Keeps the node's right edge inside the graph size. Example: with the default overrides,
        /// a graph width of 230 and a node width of 30 give a maximum left of 200. The default
        /// graph size comes from the current nodes, so the bound follows the farthest node edge.
        /// </summary>
        public double GetMaxLeft(NodeVM nodeVM)
        {
            Point anchorPoint = GetAnchorPoint(nodeVM);
            Point graphSize = GetGraphSize();
            Rect clientArea = GetClientArea();

            return graphSize.X - nodeVM.Width - anchorPoint.X - clientArea.Left;
        }

        /// <summary>
        /// Vertical counterpart of GetMinLeft, using the anchor's Y and the client area's Top.
        /// </summary>
        public double GetMinTop(NodeVM nodeVM)
        {
            Point anchorPoint = GetAnchorPoint(nodeVM);
            Rect clientArea = GetClientArea();

            return 0 - anchorPoint.Y - clientArea.Top;
        }

        /// <summary>
        /// Vertical counterpart of GetMaxLeft: graph height minus node height, anchor Y and client
        /// area top.
        /// </summary>
        public double GetMaxTop(NodeVM nodeVM)
        {
            Point anchorPoint = GetAnchorPoint(nodeVM);
            Point graphSize = GetGraphSize();           
            Rect clientArea = GetClientArea();

            return graphSize.Y - nodeVM.Height - anchorPoint.Y - clientArea.Top;
        }

        /// <summary>
        /// The minimum size comes from the node's type definition and does not depend on the
        /// graph's layout.
        /// </summary>
        public double GetMinWidth(NodeVM nodeVM)
        {
            NodeTypeDefinition def = nodeVM.NodeType.TypeDefinition;
            return def.MinWidth;
        }

        /// <summary>
        /// The maximum width is the room between the node's left edge and the graph's right edge;
        /// GetMaxHeight does the same vertically.
        /// </summary>
        public double GetMaxWidth(NodeVM nodeVM)
        {
            return GetGraphSize().X - nodeVM.CanvasLeft;
        }

        public double GetMinHeight(NodeVM nodeVM)
        {
            NodeTypeDefinition def = nodeVM.NodeType.TypeDefinition;
            return def.MinHeight;
        }

        public double GetMaxHeight(NodeVM nodeVM)
        {
            return GetGraphSize().Y - nodeVM.CanvasTop;
        }

        /// <summary>
        /// Overridable offset used by the Min/Max Left and Top bounds; the base graph uses the
        /// origin.
        /// </summary>
        public virtual Point GetAnchorPoint(NodeVM nodeVM)
        {
            return new Point(0, 0);
        }
        public virtual Point GetGraphSize()
        {
            return CalculateRequiredCanvasSize();
        }

        /// <summary>
        /// Default client area: from the origin to the extent computed by
        /// CalculateRequiredCanvasSize.
        /// </summary>
        public virtual Rect GetClientArea()
        {
            return new Rect(new Point(0, 0), CalculateRequiredCanvasSize());
        }
        #endregion

        #region Graph Zoom method
        /// <summary>
        /// Jumps to the graph type's DefaultZoomLevel with no explicit center. ZoomTo ignores a
        /// default level that is not above zero, and the button states are then refreshed for the
        /// current rate anyway.
        /// </summary>
        protected void ZoomToDefaultRate()
        {
            double zoomFactor = GraphType.TypeDefinition.DefaultZoomLevel;
            ZoomTo(zoomFactor);
            if (Model.Tools.ZoomInToolButtonVM != null)
            {
                Model.Tools.ZoomInToolButtonVM.IsEnabled = this.CanZoomIn();
            }
            if (Model.Tools.ZoomOutToolButtonVM != null)
            {
                Model.Tools.ZoomOutToolButtonVM.IsEnabled = this.CanZoomOut();
            }
        }

        protected void ZoomTo(double zoomFactor)
        {
            ZoomTo(zoomFactor, new Point(double.NaN, double.NaN));
        }

        /// <summary>
        /// The center is assigned before the rate, so anything reacting to the CanvasScaleRate
        /// notification already reads the new center. The button updates require Model and
        /// Model.Tools to be non-null, while each button may be missing.
        /// </summary>
        protected void ZoomTo(double zoomFactor, Point center)
        {

            if (zoomFactor > 0)
            {
                this.CanvasScaleCenter = center;

                this.CanvasScaleRate = zoomFactor;

                if (Model.Tools.ZoomInToolButtonVM != null)
                {
                    Model.Tools.ZoomInToolButtonVM.IsEnabled = this.CanZoomIn();
                }
                if (Model.Tools.ZoomOutToolButtonVM != null)
                {
                    Model.Tools.ZoomOutToolButtonVM.IsEnabled = this.CanZoomOut();
                }

                if (Model.Tools.ZoomInToolButtonVM != null)
                {
                    Model.Tools.ZoomInToolButtonVM.ZoomRate = zoomFactor;
                }
                if (Model.Tools.ZoomOutToolButtonVM != null)
                {
                    Model.Tools.ZoomOutToolButtonVM.ZoomRate = zoomFactor;
                }
            }
        }

        /// <summary>
        /// ZoomLevels is treated as sorted ascending: zooming in is possible while the rate is
        /// below the last entry. An empty list forbids zooming in either direction.
        /// </summary>
        private bool CanZoomIn()
        {
            List<double> zoomLevels = GraphType.TypeDefinition.ZoomLevels;
            return ((zoomLevels.Count > 0) && (this.CanvasScaleRate < zoomLevels[zoomLevels.Count - 1]));
        }

        /// <summary>
        /// Zooming out is possible while the rate is above the first entry.
        /// </summary>
        private bool CanZoomOut()
        {
            List<double> zoomLevels = GraphType.TypeDefinition.ZoomLevels;
            return ((zoomLevels.Count > 0) && (this.CanvasScaleRate > zoomLevels[0]));
        }

        /// <summary>
        /// Walks down from the top to the first level not above the current rate, then steps one
        /// level lower. Example: with levels [0.5, 1, 2] and rate 1, i goes from 2 to 1 and the
        /// result is 0.5; with rate 0.5, i stops at 0 and the current rate is returned, so OnZoom
        /// does nothing.
        /// </summary>
        private double GetNextZoomOutLevel()
        {
            double zoomFactor = CanvasScaleRate;
            List<double> zoomLevels = GraphType.TypeDefinition.ZoomLevels;

            int i = zoomLevels.Count - 1;
            while ((i >= 0) && (zoomLevels[i] > CanvasScaleRate))
            {
                i--;
            }

            if (i > 0)
            {
                zoomFactor = zoomLevels[i - 1];
            }

            return zoomFactor;
        }

        /// <summary>
        /// Walks up to the first level not below the current rate, then steps one level higher.
        /// Example: with levels [0.5, 1, 2] and rate 1, i stops at 1 and the result is 2; with rate
        /// 2, i stops at 2, the condition 2 &lt; 2 fails and the current rate is returned.
        /// </summary>
        private double GetNextZoomInLevel()
        {
            double zoomFactor = CanvasScaleRate;

            List<double> zoomLevels = GraphType.TypeDefinition.ZoomLevels;
            int i = 0;
            while ((i < zoomLevels.Count) && (zoomLevels[i] < CanvasScaleRate))
            {
                i++;
            }

            if (i < zoomLevels.Count - 1)
            {
                zoomFactor = zoomLevels[i + 1];
            }

            return zoomFactor;
        }
        #endregion
        #endregion

        /// <summary>
        /// Detaches the handlers so the aggregator stops delivering events to a graph that is being
        /// discarded. It uses the same handler delegates that RegisterEvents subscribed.
        /// </summary>
        internal void UnsubscribeEvents()
        {
            EventService.Aggregator.GetEvent<ExecuteCurrentToolEvent>().Unsubscribe(OnExecuteCurrentTool);
            EventService.Aggregator.GetEvent<CreateLinkEvent>().Unsubscribe(OnCreateLink);
            EventService.Aggregator.GetEvent<NodeLayoutChangedEvent>().Unsubscribe(OnNodeLayoutChanged);
            EventService.Aggregator.GetEvent<CreateNodeEvent>().Unsubscribe(OnCreateNode);
            EventService.Aggregator.GetEvent<ZoomEvent>().Unsubscribe(OnZoom);
            EventService.Aggregator.GetEvent<NodeViewCreatedEvent>().Unsubscribe(OnNodeViewCreated);
            EventService.Aggregator.GetEvent<LinkViewCreatedEvent>().Unsubscribe(OnLinkViewCreated);
            EventService.Aggregator.GetEvent<NodeCreationAnimationCompleted>().Unsubscribe(OnNodeCreationAnimationCompleted);
            EventService.Aggregator.GetEvent<ClearFocusEvent>().Unsubscribe(OnClearFocus);
        }

        /// <summary>
        /// Every graph receives this event, so a view's element is unfocused only when it belongs
        /// to this graph's Nodes or Links. Only IsFocused on that element is reset; the
        /// FocusedElement reference keeps its value.
        /// </summary>
        public void OnClearFocus(ClearFocusEventArgs args)
        {
            if (args.UnfocusedElementView != null)
            {
                if (args.UnfocusedElementView is NodeView)
                {
                    NodeView nodeView = args.UnfocusedElementView as NodeView;
                    if (this.Nodes.Contains(nodeView.Node))
                    {
                        nodeView.Node.IsFocused = false;
                    }

                }
                else if (args.UnfocusedElementView is LinkView)
                {
                    LinkView linkView = args.UnfocusedElementView as LinkView;
                    if (this.Links.Contains(linkView.Link))
                    {
                        linkView.Link.IsFocused = false;
                    }
                }
            }
        }
    }
}
