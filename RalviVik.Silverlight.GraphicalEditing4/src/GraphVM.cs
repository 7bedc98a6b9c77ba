/*
 * Wraps one Graph model in view models for editing: it builds a NodeVM or LinkVM for each model
 * node and link and keeps them in several indexes at once. These are the node and link lists, the
 * observable Elements collection, lists keyed by model runtime type and a key lookup, plus
 * separate registries for external nodes and links. The constructor must seed the type dictionary
 * before registering anything, and must register nodes before links, because links find their
 * endpoint view models through GetNodeVM. Messages arrive through the MvvmLight Messenger and are
 * filtered by target graph or model before they change zoom, viewport, selection or tool-button
 * state. Zoom is kept as a scale rate over the node extent measured at scale 1, and scaled sizes
 * are derived from both and announced through property changes.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using System.Collections.Specialized;
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.Messaging;
    using RalviVik.Silverlight.GraphicalEditing4.Rules;

    public class GraphVM:VM
    {
        /// <summary>
        /// The model this view model wraps; the constructor gives the model a back reference to
        /// this instance.
        /// </summary>
        Graph graph;
        ModelVM modelVM;

        /// <summary>
        /// View models of the graph's own nodes, filled by RegisterElement; external nodes are kept
        /// apart in externalNodeVMsById.
        /// </summary>
        List<NodeVM> nodes;
        /// <summary>
        /// Holds regular links and also every external link that RegisterExternalLink added, so
        /// Links, ElementCount and the outgoing and incoming link queries all include external
        /// links.
        /// </summary>
        List<LinkVM> links;
        /// <summary>
        /// Only the external link view models, in registration order; UnregisterExternalLinks
        /// empties it one entry at a time.
        /// </summary>
        LinkVMList externalLinks;
        /// <summary>
        /// Lists of element view models keyed by the runtime type of the model element (the Node or
        /// Link subclass), not the view model type; counts and instance limits are read from here.
        /// </summary>
        Dictionary<Type, List<ElementVM>> elementsByType;
        /// <summary>
        /// The bindable collection that RegisterElement fills by default; external nodes and
        /// external links are never put into it.
        /// </summary>
        ObservableCollection<ElementVM> elements;
        /// <summary>
        /// Key lookup used by FindElementVM; holds regular elements and external links, but not
        /// external nodes.
        /// </summary>
        Dictionary<object, ElementVM> elementsById;
        /// <summary>
        /// Keyed by each external NodeVM's Key; ExternalNodes reads its values from here.
        /// </summary>
        Dictionary<object, NodeVM> externalNodeVMsById;  // shadow nodes are visible external nodes (to be hidden as soon as their main nodes are visible)
        Dictionary<object, LinkVM> externalLinkVMsById;

        /// <summary>
        /// Selection, focus, drag and resize each track at most one element at a time.
        /// </summary>
        ElementVM selectedElement;
        ElementVM focusedElement;
        ElementVM draggedElement;
        ElementVM resizedElement;
        /// <summary>
        /// Set outside this class when a mouse press lands on an element; OnExecuteCurrentTool
        /// passes it on and ClearFocus(ClearFocusEventArgs) resets it.
        /// </summary>
        bool mouseDownOnElement;

        /// <summary>
        /// Raw zoom rate; while an auto-fit mode is active, the CanvasScaleRate getter overwrites
        /// it on every read.
        /// </summary>
        internal double canvasScaleRate;
        /// <summary>
        /// Extent of all regular nodes at zoom 1.0; (0,0) is treated as "not measured yet" by the
        /// CanvasSizeAtScale1 getter.
        /// </summary>
        Point canvasSizeAtScale1;
        /// <summary>
        /// A point of (NaN, NaN) means no explicit center was given for the zoom.
        /// </summary>
        Point canvasScaleCenter;
        Visibility drawingCanvasVisibility;
        ViewPortInfo viewPortInfo;

        /// <summary>
        /// Wires the model and view model together, builds all view models and indexes from the
        /// current model content, and measures the canvas; ModelVM must already have its Tools,
        /// because later steps read them.
        /// </summary>
        public GraphVM(Graph graph, ModelVM modelVM)
        {
            this.graph = graph;
            this.graph.GraphVM = this;
            this.modelVM = modelVM;
            this.links = new List<LinkVM>();
            this.nodes = new List<NodeVM>();
            this.elements = new ObservableCollection<ElementVM>();
            this.elementsById = new Dictionary<object, ElementVM>();
            this.externalNodeVMsById = new Dictionary<object, NodeVM>();
            this.externalLinkVMsById = new Dictionary<object, LinkVM>();
            this.externalLinks = new LinkVMList();

            // Starts with no zoom center, so the first zoom has no explicit center.
            this.canvasScaleCenter = new Point(double.NaN, double.NaN);
            // Written to the field rather than the property, so no change notifications are raised
            // before any view is bound.
            this.canvasScaleRate = this.Graph.Type.TypeDefinition.DefaultZoomLevel;
            this.drawingCanvasVisibility = Visibility.Collapsed;

            // code similar to the CreateElementsByTypeHashtable() method of the Graph class
            this.CreateElementsByTypeDictionary();

            // attach event handler to the GraphModel
            this.AttachEventHandlers();

            // add all NodeVM's to the collections of their parent...
            this.RegisterNodes();
            // add all LinkVM's to the collections of their parent...
            this.RegisterLinks();

            // add all external NodeVM's to the collections of their parent...
            this.RegisterExternalNodes();

            // add all external LinkVM's to the collections of their parent...
            this.RegisterExternalLinks();

            // calculate canvas size at scale rate 1.0
            Point canvasSizeAtScale1 = this.CalculateRequiredCanvasSize();

            // Stored in the field directly; the property setter would call ZoomTo and touch the
            // shared zoom tool buttons during construction.
            this.canvasSizeAtScale1 = canvasSizeAtScale1;
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes this instance, and undoes every Messenger
        /// registration made in the constructor.
        /// </summary>
        ~GraphVM()
        {
            this.DetachEventHandlers();
        }


        #region Events

        /// <summary>
        /// Every GraphVM registers for the same message types on the shared Messenger.Default, so
        /// each message reaches all of them; the handlers therefore check the target graph or model
        /// themselves. Any type added here must also be added to DetachEventHandlers.
        /// </summary>
        void AttachEventHandlers()
        {
            Messenger.Default.Register<ExecuteCurrentToolEventArgs>(this, OnExecuteCurrentTool);

            Messenger.Default.Register<CreateNodeEventArgs>(this, OnCreateNode);
            Messenger.Default.Register<CreateLinkEventArgs>(this, OnCreateLink);
            Messenger.Default.Register<NodeLayoutChangedEventArgs>(this, OnNodeLayoutChanged);
            Messenger.Default.Register<ZoomEventArgs>(this, OnZoom);
            Messenger.Default.Register<NodeViewCreatedEventArgs>(this, OnNodeViewCreated);
            Messenger.Default.Register<LinkViewCreatedEventArgs>(this, OnLinkViewCreated);
            Messenger.Default.Register<ExternalNodesChangedEventArgs>(this, OnExternalNodesChanged);

            Messenger.Default.Register<GraphViewLoadedEventArgs>(this, OnGraphViewLoaded);
            Messenger.Default.Register<GraphViewUnloadedEventArgs>(this, OnGraphViewUnloaded);

            Messenger.Default.Register<ViewPortChangedEventArgs>(this, OnViewPortChanged);

            Messenger.Default.Register<FocusedElementViewChangedEventArgs>(this, OnFocusedElementViewChanged);

            Messenger.Default.Register<LinkViewStartedEventArgs>(this, OnLinkViewStarted);
            Messenger.Default.Register<LinkViewEndedEventArgs>(this, OnLinkViewEnded);
            Messenger.Default.Register<LinkViewCancelledEventArgs>(this, OnLinkViewCancelled);
        }

        /// <summary>
        /// Must mirror AttachEventHandlers exactly, type by type, or the remaining handlers keep
        /// receiving messages for this instance.
        /// </summary>
        void DetachEventHandlers()
        {
            Messenger.Default.Unregister<ExecuteCurrentToolEventArgs>(this, OnExecuteCurrentTool);

            Messenger.Default.Unregister<CreateNodeEventArgs>(this, OnCreateNode);
            Messenger.Default.Unregister<CreateLinkEventArgs>(this, OnCreateLink);
            Messenger.Default.Unregister<NodeLayoutChangedEventArgs>(this, OnNodeLayoutChanged);
            Messenger.Default.Unregister<ZoomEventArgs>(this, OnZoom);
            Messenger.Default.Unregister<NodeViewCreatedEventArgs>(this, OnNodeViewCreated);
            Messenger.Default.Unregister<LinkViewCreatedEventArgs>(this, OnLinkViewCreated);
            Messenger.Default.Unregister<ExternalNodesChangedEventArgs>(this, OnExternalNodesChanged);

            Messenger.Default.Unregister<GraphViewLoadedEventArgs>(this, OnGraphViewLoaded);
            Messenger.Default.Unregister<GraphViewUnloadedEventArgs>(this, OnGraphViewUnloaded);

            Messenger.Default.Unregister<ViewPortChangedEventArgs>(this, OnViewPortChanged);

            Messenger.Default.Unregister<FocusedElementViewChangedEventArgs>(this, OnFocusedElementViewChanged);

            Messenger.Default.Unregister<LinkViewStartedEventArgs>(this, OnLinkViewStarted);
            Messenger.Default.Unregister<LinkViewEndedEventArgs>(this, OnLinkViewEnded);
            Messenger.Default.Unregister<LinkViewCancelledEventArgs>(this, OnLinkViewCancelled);
        }

        /// <summary>
        /// Only the element that lost focus is handled: if its view model belongs to this graph's
        /// Nodes or Links, its IsFocused flag is cleared. The focusedElement field and the newly
        /// focused element are left unchanged here.
        /// </summary>
        void OnFocusedElementViewChanged(FocusedElementViewChangedEventArgs args)
        {
            if (args.OldFocusedElement != null)
            {
                if (args.OldFocusedElement is NodeView)
                {
                    NodeView nodeView = args.OldFocusedElement as NodeView;

                    // The message goes to every GraphVM, so the membership check keeps another
                    // graph's view from changing an element that is not registered here.
                    if (this.Nodes.Contains(nodeView.Node))
                    {
                        // the following statement may have been called before. no matter.
                        nodeView.Node.IsFocused = false;
                    }
                }
                else if (args.OldFocusedElement is LinkView)
                {
                    LinkView linkView = args.OldFocusedElement as LinkView;

                    if (this.Links.Contains(linkView.Link))
                    {
                        // the following statement may have been called before. no matter.
                        linkView.Link.IsFocused = false;
                    }
                }
            }
        }

        /// <summary>
        /// Links drawn in another graph's view leave this graph's tool buttons alone; only the
        /// graph the link is drawn in disables all buttons.
        /// </summary>
        void OnLinkViewStarted(LinkViewStartedEventArgs args)
        {
            if (args.GraphVM == this)
            {
                // disable any kinds of tools, while the user is connecting two nodes with the quick link tool
                this.ModelVM.Tools.DisableAllToolButtons();
            }
        }

        /// <summary>
        /// Buttons are disabled through ModelVM.Tools but re-enabled through the Graph model, both
        /// when the drawing ends and when it is cancelled.
        /// </summary>
        void OnLinkViewEnded(LinkViewEndedEventArgs args)
        {
            if (args.GraphVM == this)
            {
                // reset any kinds of tool buttons to the state as if no element type were selected
                args.GraphVM.Graph.EnableAllToolButtons();
            }
        }

        void OnLinkViewCancelled(LinkViewCancelledEventArgs args)
        {
            if (args.GraphVM == this)
            {
                // reset any kinds of tool buttons to the state as if no element type were selected
                args.GraphVM.Graph.EnableAllToolButtons();
            }
        }

        /// <summary>
        /// The mouse-down flag is passed along so the current tool can tell a press on an element
        /// from a press on the empty canvas.
        /// </summary>
        public void OnExecuteCurrentTool(ExecuteCurrentToolEventArgs e)
        {
            if (e.TargetGraph == this)
            {
                // forward the message to save the event a dispatch
                this.ModelVM.ExecuteCurrentTool(e.ElementKey, e.MouseX, e.MouseY, this.MouseDownOnElement);
            }
        }

        /// <summary>
        /// Position of this graph within its ModelVM, computed on every read.
        /// </summary>
        public int Index
        {
            get
            {
                return this.ModelVM.GetGraphVMIndex(this);
            }
        }

        public ModelVM ModelVM
        {
            get
            {
                return this.modelVM;
            }

            set
            {
                this.modelVM = value;
            }
        }

        public Graph Graph
        {
            get
            {
                return this.graph;
            }
        }

        public List<NodeVM> Nodes
        {
            get
            {
                return this.nodes;
            }
        }

        public List<LinkVM> Links
        {
            get
            {
                return this.links;
            }
        }

        /// <summary>
        /// Builds a new list from the external node registry on each read, in the dictionary's
        /// enumeration order; the returned list is a separate copy of the registry's values.
        /// </summary>
        public List<NodeVM> ExternalNodes
        {
            get
            {
                List<NodeVM> externalNodes = new List<NodeVM>();

                foreach (NodeVM shadowNode in this.externalNodeVMsById.Values)
                {
                    externalNodes.Add(shadowNode);
                }

                return externalNodes;
            }
        }

        public LinkVMList ExternalLinks
        {
            get
            {
                return this.externalLinks;
            }
        }

        protected Dictionary<Type, List<ElementVM>> ElementsByType
        {
            get
            {
                return this.elementsByType;
            }
        }

        /// <summary>
        /// Returns null when the type has no entry, and otherwise a copy of the list, which is
        /// empty for a seeded type with no elements yet. The argument must be the model runtime
        /// type, such as a Node subclass, not a view model type.
        /// </summary>
        public List<ElementVM> GetElementsOfType(Type elementRuntimeType)
        {
            List<ElementVM> elements = null;

            if (this.elementsByType.ContainsKey(elementRuntimeType))
            {
                elements = new List<ElementVM>();

                foreach (ElementVM elementVM in this.elementsByType[elementRuntimeType])
                {
                    elements.Add(elementVM);
                }
            }

            return elements;
        }

        public ObservableCollection<ElementVM> Elements
        {
            get
            {
                return this.elements;
            }

            set
            {
                this.elements = value;
            }
        }

        /// <summary>
        /// Linear search by reference on the model node: regular nodes first, then external nodes,
        /// so a node registered both ways resolves to its regular view model. Returns null when
        /// neither holds it.
        /// </summary>
        public NodeVM GetNodeVM(Node node)
        {
            NodeVM nodeVM = null;

            foreach (NodeVM child in this.Nodes)
            {
                if (child.Node == node)
                {
                    nodeVM = child;
                    break;
                }
            }


            if (nodeVM == null)
            {
                foreach (NodeVM externalChild in this.ExternalNodes)
                {
                    if (externalChild.Node == node)
                    {
                        nodeVM = externalChild;
                        break;
                    }
                }
            }


            return nodeVM;
        }

        /// <summary>
        /// Lookups for regular elements and external links; external nodes are found only through
        /// FindExternalNodeVM. An unknown key returns null.
        /// </summary>
        public ElementVM FindElementVM(object key)
        {
            ElementVM element = null;

            if (this.elementsById.ContainsKey(key))
            {
                element = this.elementsById[key];
            }

            return element;
        }

        public NodeVM FindExternalNodeVM(object key)
        {
            NodeVM meta = null;

            if (this.externalNodeVMsById.ContainsKey(key))
            {
                meta = this.externalNodeVMsById[key];
            }

            return meta;
        }

        public LinkVM FindExternalLinkVM(object key)
        {
            LinkVM metaLink = null;

            if (this.externalLinkVMsById.ContainsKey(key))
            {
                metaLink = this.externalLinkVMsById[key];
            }

            return metaLink;
        }

        /// <summary>
        /// Counts registered external links too. For example, 3 nodes, 2 regular links and 1
        /// external link give 6.
        /// </summary>
        public int ElementCount
        {
            get
            {
                return this.Links.Count + this.Nodes.Count;
            }
        }

        /// <summary>
        /// Dispatches on the kind of definition; a definition that is neither a node nor a link
        /// definition counts as 0.
        /// </summary>
        internal int CountElementsOfType(ElementTypeDefinition elementTypeDef)
        {
            if (elementTypeDef is NodeTypeDefinition)
            {
                NodeTypeDefinition asNodeDef = elementTypeDef as NodeTypeDefinition;

                return this.CountNodesOfType(asNodeDef);
            }
            else if (elementTypeDef is LinkTypeDefinition)
            {
                LinkTypeDefinition asLinkDef = elementTypeDef as LinkTypeDefinition;
                int linkCount = this.CountLinksOfType(asLinkDef);
                return linkCount;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads the per-type list, so a type that was never seeded and never registered counts as
        /// 0 instead of throwing.
        /// </summary>
        internal int CountNodesOfType(NodeTypeDefinition nodeTypeDef)
        {
            int cnt = 0;

            Type nodeRuntimeType = nodeTypeDef.ModelRuntimeType;

            if (this.ElementsByType.ContainsKey(nodeRuntimeType))
            {
                cnt = this.ElementsByType[nodeRuntimeType].Count;
            }

            return cnt;
        }

        /// <summary>
        /// External links are also entered under their model type by RegisterExternalLink, so they
        /// are included in this count.
        /// </summary>
        internal int CountLinksOfType(LinkTypeDefinition linkTypeDef)
        {
            int cnt = 0;

            Type linkRuntimeType = linkTypeDef.ModelRuntimeType;

            if (this.ElementsByType.ContainsKey(linkRuntimeType))
            {
                cnt = this.ElementsByType[linkRuntimeType].Count;
            }

            return cnt;
        }

        /// <summary>
        /// Compares Source by reference against every entry in Links, external links included; an
        /// unknown node gives an empty list.
        /// </summary>
        public List<LinkVM> GetOutgoingLinks(NodeVM sourceNode)
        {
            List<LinkVM> outgoingLinks = new List<LinkVM>();

            foreach (LinkVM linkVM in this.Links)
            {
                if (linkVM.Source == sourceNode)
                {
                    outgoingLinks.Add(linkVM);
                }
            }

            return outgoingLinks;
        }

        /// <summary>
        /// Same scan as GetOutgoingLinks, with an extra equality test on the model link's type.
        /// </summary>
        public List<LinkVM> GetOutgoingLinksOfType(NodeVM sourceNode, LinkType linkType)
        {
            List<LinkVM> outgoingLinks = new List<LinkVM>();

            foreach (LinkVM linkVM in this.Links)
            {
                if (linkVM.Source == sourceNode && linkVM.Link.Type == linkType)
                {
                    outgoingLinks.Add(linkVM);
                }
            }

            return outgoingLinks;
        }

        /// <summary>
        /// Mirror of GetOutgoingLinks that matches on Target instead of Source.
        /// </summary>
        public List<LinkVM> GetIncomingLinks(NodeVM targetNode)
        {
            List<LinkVM> incomingLinks = new List<LinkVM>();

            foreach (LinkVM linkVM in this.Links)
            {
                if (linkVM.Target == targetNode)
                {
                    incomingLinks.Add(linkVM);
                }
            }

            return incomingLinks;
        }

        public List<LinkVM> GetIncomingLinksOfType(NodeVM targetNode, LinkType linkType)
        {
            List<LinkVM> incomingLinks = new List<LinkVM>();

            foreach (LinkVM linkVM in this.Links)
            {
                if (linkVM.Target == targetNode && linkVM.Link.Type == linkType)
                {
                    incomingLinks.Add(linkVM);
                }
            }

            return incomingLinks;
        }

        /// <summary>
        /// Empties every registry and then rebuilds the type dictionary with empty seeded lists.
        /// Selection, focus, zoom fields and the subscription to the model's node collection are
        /// left as they are.
        /// </summary>
        protected void Clear()
        {
            this.links.Clear();
            this.nodes.Clear();
            this.elements.Clear();
            this.elementsById.Clear();
            this.externalNodeVMsById.Clear();
            this.externalLinkVMsById.Clear();
            this.externalLinks.Clear();

            this.CreateElementsByTypeDictionary();
        }

        /// <summary>
        /// Registers all model nodes in two passes: composite nodes first, then regular and child
        /// nodes, so every composite view model is registered before any child view model is built.
        /// A composite or child kind without a case here throws NotSupportedException, and nodes
        /// registered up to that point stay registered.
        /// </summary>
        internal void RegisterNodes()
        {
            NodeVM meta = null;

            // register composite nodes first
            foreach (Node node in this.graph.Nodes)
            {
                meta = null;
                // Table is the only composite kind with a view model class here.
                CompositeNodeType compositeType = node.Type.NodeTypeDefinition.CompositeType;
                if (compositeType != CompositeNodeType.None)
                {
                    switch (compositeType)
                    {
                        case CompositeNodeType.Table:
                            meta = new TableNodeVM(node, this);
                            break;
                        default:
                            throw new NotSupportedException(string.Format(
                                "GraphVM.RegisterNodes() does not support the CompositeNodeType {0}. Please extend that method.",
                                compositeType
                            ));
                    }

                    if (meta != null)
                    {
                        this.RegisterElement(meta);
                    }
                }
            }

            // register the remaining nodes (regular and child)
            foreach (Node node in this.graph.Nodes)
            {
                meta = null;
                CompositeNodeType compositeType = node.Type.NodeTypeDefinition.CompositeType;
                ChildNodeType childType = node.Type.NodeTypeDefinition.ChildType;

                // Composite nodes were handled in the first pass and are skipped here.
                if (compositeType == CompositeNodeType.None)
                {
                    if (childType != ChildNodeType.None)
                    {
                        childType = node.Type.NodeTypeDefinition.ChildType;
                        switch (childType)
                        {
                            case ChildNodeType.Column:
                                meta = new ColumnNodeVM(node, this);
                                break;
                            default:
                                throw new NotSupportedException(string.Format(
                                    "GraphVM.RegisterNodes() does not support the ChildNodeType {0}. Please extend that method.",
                                    childType
                                ));
                        }
                    }
                    else
                    {
                        // Nodes that are neither composite nor child get the plain NodeVM.
                        meta = new NodeVM(node, this);
                    }

                    if (meta != null)
                    {
                        this.RegisterElement(meta);
                    }
                }
            }

            // Subscribed only after the initial nodes are registered; from here on, added or
            // removed model nodes are mirrored by OnGraphNodesChanged.
            this.graph.Nodes.CollectionChanged += this.OnGraphNodesChanged;
        }

        /// <summary>
        /// Must run after RegisterNodes, because each endpoint is resolved through GetNodeVM. An
        /// endpoint without a view model gives a LinkVM with a null Source or Target, and the null
        /// checks in RegisterElement allow for that.
        /// </summary>
        internal void RegisterLinks()
        {
            LinkVM linkVm;
            NodeVM sourceNodeVM, targetNodeVM;

            foreach (Link link in this.graph.Links)
            {
                sourceNodeVM = this.GetNodeVM(link.SourceNode);
                targetNodeVM = this.GetNodeVM(link.TargetNode);
                linkVm = new LinkVM(link, this, sourceNodeVM, targetNodeVM);
                this.RegisterElement(linkVm);
            }
        }

        /// <summary>
        /// Has the model recompute its external node list, then replaces every registered external
        /// NodeVM with a new instance built from that list.
        /// </summary>
        internal void RegisterExternalNodes()
        {
            this.graph.BuildExternalNodes();

            this.RegisterExternalNodes(this.graph.ExternalNodes);
        }

        /// <summary>
        /// Clears the registry first, then wraps each node in a plain NodeVM, whatever its
        /// composite or child kind.
        /// </summary>
        internal void RegisterExternalNodes(List<Node> externalNodes)
        {
            this.UnregisterExternalNodes();

            NodeVM externalNodeVM;
            foreach (Node node in externalNodes)
            {
                externalNodeVM = new NodeVM(node, this);

                this.RegisterExternalNode(externalNodeVM);
            }
        }

        /// <summary>
        /// Keeps the given view model instances instead of creating new ones, after clearing the
        /// registry.
        /// </summary>
        internal void RegisterExternalNodes(List<NodeVM> externalNodeVMs)
        {
            this.UnregisterExternalNodes();

            foreach (NodeVM externalNodeVM in externalNodeVMs)
            {
                this.RegisterExternalNode(externalNodeVM);
            }
        }

        /// <summary>
        /// Removes all current external links from every index before asking the model to rebuild
        /// them. Endpoints resolve through GetNodeVM, which also searches external nodes, so
        /// external nodes must be registered before this runs.
        /// </summary>
        internal void RegisterExternalLinks()
        {
            this.UnregisterExternalLinks();

            this.graph.BuildExternalLinks();

            NodeVM sourceNodeVM, targetNodeVM;
            LinkVM linkVm;
            foreach (Link link in this.graph.ExternalLinks)
            {
                sourceNodeVM = this.GetNodeVM(link.SourceNode);
                targetNodeVM = this.GetNodeVM(link.TargetNode);
                linkVm = new LinkVM(link, this, sourceNodeVM, targetNodeVM);

                this.RegisterExternalLink(linkVm);
            }
        }

        /// <summary>
        /// The first NodeVM registered under a key stays in the registry; later ones with the same
        /// key are not stored. External nodes never enter elements, elementsById, nodes or
        /// elementsByType, so selection reaches them only through FindExternalNodeVM.
        /// </summary>
        public void RegisterExternalNode(NodeVM nodeVM)
        {
            nodeVM.GraphVM = this;

            // shadow nodes are never adding to the SelectableElements_Layer
            if (!this.externalNodeVMsById.ContainsKey(nodeVM.Key))
            {
                this.externalNodeVMsById.Add(nodeVM.Key, nodeVM);
            }

            this.ExternalNodes.Add(nodeVM);
        }


        protected void UnregisterExternalNodes()
        {
            this.externalNodeVMsById.Clear();

            this.ExternalNodes.Clear();
        }

        /// <summary>
        /// Adds an external link to the external list, the per-type lists and the key lookup, and
        /// the first time its key is seen, to Links with its z-order, endpoint notifications and
        /// initial visibility. It is never added to the bindable Elements collection.
        /// </summary>
        public void RegisterExternalLink(LinkVM linkVM)
        {
            linkVM.GraphVM = this;

            // Keyed by the model link's runtime type, matching RegisterElement, so counts and
            // limits include external links.
            Type linkRuntimeType = linkVM.Link.GetType();

            if (this.externalLinks.Contains(linkVM) == false)
            {
                this.externalLinks.Add(linkVM);
            }

            if (!this.elementsByType.ContainsKey(linkRuntimeType))
            {
                this.elementsByType.Add(linkRuntimeType, new List<ElementVM>());
            }

            if (!this.elementsByType[linkRuntimeType].Contains(linkVM))
            {
                this.elementsByType[linkRuntimeType].Add(linkVM);
            }

            if (!this.elementsById.ContainsKey(linkVM.Key))
            {
                this.elementsById.Add(linkVM.Key, linkVM);
            }

            // shadow links are never adding to the SelectableElements_Layer
            if (!this.externalLinkVMsById.ContainsKey(linkVM.Key))
            {
                this.externalLinkVMsById.Add(linkVM.Key, linkVM);


                this.links.Add(linkVM);

                linkVM.ZIndex = linkVM.Link.Type.LinkTypeDefinition.ZLevel;

                // Endpoints are notified after the link is already in Links, so anything
                // recomputing connection state sees it.
                if (linkVM.Source != null)
                {
                    linkVM.Source.RaiseConnectionStateChanged();
                }

                if (linkVM.Target != null)
                {
                    linkVM.Target.RaiseConnectionStateChanged();
                }


                // take into account that some external nodes or external links could have been hidden by the ModelVM.HideUnneededExternals() method

                if (this.ModelVM.ShowAllLinks == true)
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
        /// Copies the list first, because UnregisterExternalLink removes entries from
        /// externalLinks, and removing during a foreach over it would throw
        /// InvalidOperationException.
        /// </summary>
        internal void UnregisterExternalLinks()
        {
            List<LinkVM> linksToConstruct = new List<LinkVM>();
            foreach (LinkVM linkVM in this.externalLinks)
            {
                linksToConstruct.Add(linkVM);
            }

            foreach (LinkVM linkVM in linksToConstruct)
            {
                this.UnregisterExternalLink(linkVM);
            }
        }

        /// <summary>
        /// Removes a link from Links, the external list, its type list, the key lookup and the
        /// external registry, with each step guarded, so a link missing from any of them is skipped
        /// there. GraphVM is cleared and both endpoints are notified in every case.
        /// </summary>
        public void UnregisterExternalLink(LinkVM linkVM)
        {
            linkVM.GraphVM = null;

            Type linkRuntimeType = linkVM.Link.GetType();

            if (this.links.Contains(linkVM))
            {
                this.links.Remove(linkVM);
            }

            if (this.externalLinks.Contains(linkVM))
            {
                this.externalLinks.Remove(linkVM);
            }

            if (this.elementsByType.ContainsKey(linkRuntimeType) && this.elementsByType[linkRuntimeType].Contains(linkVM))
            {
                this.elementsByType[linkRuntimeType].Remove(linkVM);
            }

            if (this.elementsById.ContainsKey(linkVM.Key))
            {
                this.elementsById.Remove(linkVM.Key);
            }


            // shadow links are never added or removed from the SelectableElements_Layer
            if (this.externalLinkVMsById.ContainsKey(linkVM.Key))
            {
                this.externalLinkVMsById.Remove(linkVM.Key);
            }

            // Endpoints are notified only after the link has left every collection.
            if (linkVM.Source != null)
            {
                linkVM.Source.RaiseConnectionStateChanged();
            }

            if (linkVM.Target != null)
            {
                linkVM.Target.RaiseConnectionStateChanged();
            }
        }

        /// <summary>
        /// Registers into the bindable Elements collection, which is what most callers need.
        /// </summary>
        public void RegisterElement(ElementVM elementVM)
        {
            this.RegisterElement(elementVM, this.elements);
        }

        /// <summary>
        /// Registers an element in the given collection, its per-type list and the key lookup, and
        /// then in Links or Nodes with its type's z-level. Each step skips entries already present,
        /// so repeated calls cause no duplicates, and the first element registered under a key
        /// stays in the lookup. Anything that is not a NodeVM is handled as a LinkVM.
        /// </summary>
        public void RegisterElement(ElementVM elementVM, ObservableCollection<ElementVM> elementCollection)
        {
            ElementType continueToolType = null;

            // Set before any other step, so the element already points back to this graph when it
            // is added to the collection.
            elementVM.GraphVM = this;

            if (!elementCollection.Contains(elementVM))
            {
                elementCollection.Add(elementVM);
            }

            Type elementVMRuntimeType = elementVM.GetType();
            // Typed by the model element rather than the view model, so a ColumnNodeVM and a
            // NodeVM over the same Node subclass share one list.
            Type elementModelRuntimeType = null;

            if (elementVM is NodeVM)
            {
                NodeVM nodeVM = elementVM as NodeVM;
                elementModelRuntimeType = nodeVM.Node.GetType();
            }
            else
            {
                LinkVM linkVM = elementVM as LinkVM;
                elementModelRuntimeType = linkVM.Link.GetType();
            }

            if (!this.elementsByType.ContainsKey(elementModelRuntimeType))
            {
                this.elementsByType.Add(elementModelRuntimeType, new List<ElementVM>());
            }

            if (!this.elementsByType[elementModelRuntimeType].Contains(elementVM))
            {
                this.elementsByType[elementModelRuntimeType].Add(elementVM);
            }

            if (!this.elementsById.ContainsKey(elementVM.Key))
            {
                this.elementsById.Add(elementVM.Key, elementVM);
            }

            // The tool-button type is recorded only when the element is newly added to Links or
            // Nodes, so re-registering an element does not refresh the button.
            if (elementVM is LinkVM && !this.links.Contains(elementVM as LinkVM))
            {
                LinkVM linkVM = elementVM as LinkVM;
                continueToolType = linkVM.Link.Type;

                linkVM.ZIndex = linkVM.Link.Type.LinkTypeDefinition.ZLevel;
                this.links.Add(linkVM);

                // Endpoints are told their connection state changed once the link is in Links.
                if (linkVM.Source != null)
                {
                    linkVM.Source.RaiseConnectionStateChanged();
                }

                if (linkVM.Target != null)
                {
                    linkVM.Target.RaiseConnectionStateChanged();
                }
            }

            if (elementVM is NodeVM && !this.nodes.Contains(elementVM as NodeVM))
            {
                NodeVM nodeVM = elementVM as NodeVM;
                continueToolType = nodeVM.Node.Type;
                nodeVM.ZIndex = nodeVM.Node.Type.NodeTypeDefinition.ZLevel;
                this.nodes.Add(nodeVM);
            }

            // Lets the model refresh the tool button for this element type, for example when an
            // instance limit is now reached.
            if (continueToolType != null)
            {
                this.ModelVM.UpdateElementToolButton(continueToolType);
            }
        }

        /// <summary>
        /// Reverse of RegisterElement: clears GraphVM, then removes the element from Elements, its
        /// type list, the key lookup and Links or Nodes, each step guarded. The tool button for its
        /// type is refreshed only when it was actually in Links or Nodes.
        /// </summary>
        public void UnregisterElement(ElementVM elementVM)
        {
            ElementType continueToolType = null;

            elementVM.GraphVM = null;

            if (this.elements.Contains(elementVM))
            {
                this.elements.Remove(elementVM);
            }

            // Uses the same model-type key as RegisterElement, so the removal hits the same list.
            Type elementModelRuntimeType = (elementVM is NodeVM)
                ? (elementVM as NodeVM).Node.GetType()
                : (elementVM as LinkVM).Link.GetType();

            if (this.elementsByType.ContainsKey(elementModelRuntimeType) && this.elementsByType[elementModelRuntimeType].Contains(elementVM))
            {
                this.elementsByType[elementModelRuntimeType].Remove(elementVM);
            }

            if (this.elementsById.ContainsKey(elementVM.Key))
            {
                this.elementsById.Remove(elementVM.Key);
            }

            if (elementVM is LinkVM && this.links.Contains(elementVM as LinkVM))
            {
                LinkVM linkVM = elementVM as LinkVM;
                continueToolType = linkVM.Link.Type;

                this.links.Remove(elementVM as LinkVM);
            }

            if (elementVM is NodeVM && this.nodes.Contains(elementVM as NodeVM))
            {
                NodeVM nodeVM = elementVM as NodeVM;
                continueToolType = nodeVM.Node.Type;

                this.nodes.Remove(elementVM as NodeVM);
            }

            if (continueToolType != null)
            {
                this.ModelVM.UpdateElementToolButton(continueToolType);
            }
        }

        /// <summary>
        /// Shows the drawing canvas only when the loaded view belongs to this graph.
        /// </summary>
        public void OnGraphViewLoaded(GraphViewLoadedEventArgs e)
        {
            if (e.TargetGraph == this)
            {
                this.DrawingCanvasVisibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Hides the canvas and turns off animated zooming on the tools, which all graphs of the
        /// model share.
        /// </summary>
        public void OnGraphViewUnloaded(GraphViewUnloadedEventArgs e)
        {
            if (e.TargetGraph == this)
            {
                this.DrawingCanvasVisibility = Visibility.Collapsed;

                this.ModelVM.Tools.AnimateZooming = false;
            }
        }

        /// <summary>
        /// Returns the largest right and bottom edge over the regular nodes, so the extent is
        /// anchored at the origin and never grows for negative coordinates. For example, nodes at
        /// (10,20) sized 100x50 and at (200,5) sized 40x40 give (240,70). With no nodes the result
        /// is (0,0), which CanvasSizeAtScale1 treats as not measured.
        /// </summary>
        public virtual Point CalculateRequiredCanvasSize()
        {
            double right, bottom;
            double canvasWidth = 0;
            double canvasHeight = 0;

            foreach (NodeVM nodeVM in this.Nodes)
            {
                right = nodeVM.CanvasLeft + nodeVM.Width;
                bottom = nodeVM.CanvasTop + nodeVM.Height;

                canvasWidth = Math.Max(canvasWidth, right);
                canvasHeight = Math.Max(canvasHeight, bottom);
            }

            return new Point(canvasWidth, canvasHeight);
        }

        /// <summary>
        /// Every graph of the targeted model reacts, so sibling graphs keep the same zoom. Only the
        /// targeted graph goes through ZoomTo with the requested center and updates the shared zoom
        /// buttons; the others clear their center and set the rate directly.
        /// </summary>
        public void OnZoom(ZoomEventArgs e)
        {
            if (e.TargetModel == this.ModelVM)
            {
                switch (e.ZoomType)
                {
                    case ZoomType.ZoomIn:
                        // Steps to the next configured level; at the top level the same rate comes
                        // back and the message is ignored.
                        double next = this.GetNextZoomInLevel();
                        if (next != this.CanvasScaleRate)
                        {
                            if (e.TargetGraph == this)
                            {
                                this.ModelVM.Tools.AnimateZooming = e.UseAnimation;

                                this.ZoomTo(next, e.Center);

                                // At the top level the zoom-in button is disabled and the current
                                // tool falls back to Select, so a selected zoom tool does not stay
                                // active while it can do nothing.
                                if (this.CanZoomIn() == false && this.ModelVM.Tools.ZoomInToolButtonVM != null)
                                {
                                    this.ModelVM.Tools.ZoomInToolButtonVM.IsEnabled = false;

                                    this.ModelVM.Tools.CurrentToolType = ToolType.Select;
                                }

                                if (this.CanZoomOut() == true && this.ModelVM.Tools.ZoomOutToolButtonVM != null)
                                {
                                    this.ModelVM.Tools.ZoomOutToolButtonVM.IsEnabled = true;
                                }
                            }
                            else
                            {
                                this.CanvasScaleCenter = new Point(double.NaN, double.NaN);
                                this.CanvasScaleRate = next;
                            }
                        }
                        break;
                    case ZoomType.ZoomOut:
                        // Steps to the next lower configured level; at the lowest level the rate
                        // is unchanged and nothing happens.
                        double previous = this.GetNextZoomOutLevel();
                        if (previous != this.CanvasScaleRate)
                        {
                            if (e.TargetGraph == this)
                            {
                                this.ModelVM.Tools.AnimateZooming = e.UseAnimation;

                                this.ZoomTo(previous, e.Center);

                                // Mirror of the zoom-in case: at the lowest level the zoom-out
                                // button is disabled and Select becomes the current tool.
                                if (this.CanZoomOut() == false && this.ModelVM.Tools.ZoomOutToolButtonVM != null)
                                {
                                    this.ModelVM.Tools.ZoomOutToolButtonVM.IsEnabled = false;

                                    this.ModelVM.Tools.CurrentToolType = ToolType.Select;
                                }

                                if (this.CanZoomIn() == true && this.ModelVM.Tools.ZoomInToolButtonVM != null)
                                {
                                    this.ModelVM.Tools.ZoomInToolButtonVM.IsEnabled = true;
                                }
                            }
                            else
                            {
                                this.CanvasScaleCenter = new Point(double.NaN, double.NaN);
                                this.CanvasScaleRate = previous;
                            }
                        }
                        break;
                    case ZoomType.ZoomToDefault:
                        // Unlike the step cases, this case applies even when the default equals
                        // the current rate, and it always zooms without a center.
                        double defaultZoomLevel = this.Graph.Type.TypeDefinition.DefaultZoomLevel;

                        if (e.TargetGraph == this)
                        {
                            this.ModelVM.Tools.AnimateZooming = e.UseAnimation;

                            this.ZoomTo(defaultZoomLevel);

                            // Both buttons are recomputed, because the default may lie anywhere
                            // within the zoom levels.
                            if (this.ModelVM.Tools.ZoomInToolButtonVM != null)
                            {
                                this.ModelVM.Tools.ZoomInToolButtonVM.IsEnabled = this.CanZoomIn();
                            }

                            if (this.ModelVM.Tools.ZoomOutToolButtonVM != null)
                            {
                                this.ModelVM.Tools.ZoomOutToolButtonVM.IsEnabled = this.CanZoomOut();
                            }
                        }
                        else
                        {
                            this.CanvasScaleCenter = new Point(double.NaN, double.NaN);
                            this.CanvasScaleRate = defaultZoomLevel;
                        }

                        break;

                    // AutoFitMode is stored on the shared Tools, so once it is set the
                    // CanvasScaleRate getter of every graph of this model computes the fit rate;
                    // sibling graphs therefore only need the new viewport.
                    case ZoomType.ZoomToFitPage:
                        if (e.TargetGraph == this)
                        {
                            this.ModelVM.Tools.AnimateZooming = e.UseAnimation;

                            this.ModelVM.Tools.AutoFitMode = AutoPageFitMode.FitToPage;
                            // must set the center before the viewPortInfo because the calculation of the CanvasScaleCenter
                            // depends on the CanvasHeightScaled and CanvasWidthScaled getters which use ViewPortInfo
                            this.CanvasScaleCenter = e.Center;
                            this.ViewPortInfo = e.ViewPortInfo;

                            // The fit rate is not stored through ZoomTo; the getter recomputes it,
                            // so only the buttons need the value here.
                            this.UpdateZoomButtons(this.CalculateZoomToFitPageRate());
                            if (this.CanZoomIn() == false && this.ModelVM.Tools.ZoomInToolButtonVM != null)
                            {
                                this.ModelVM.Tools.ZoomInToolButtonVM.IsEnabled = false;

                                this.ModelVM.Tools.CurrentToolType = ToolType.Select;
                            }

                            if (this.CanZoomOut() && this.ModelVM.Tools.ZoomOutToolButtonVM != null)
                            {
                                this.ModelVM.Tools.ZoomOutToolButtonVM.IsEnabled = true;
                            }
                        }
                        else
                        {
                            this.CanvasScaleCenter = new Point(double.NaN, double.NaN);
                            this.ViewPortInfo = e.ViewPortInfo;
                        }
                        break;

                    // Same flow as fitting the page, with the width-based rate.
                    case ZoomType.ZoomToFitWidth:
                        if (e.TargetGraph == this)
                        {
                            this.ModelVM.Tools.AnimateZooming = e.UseAnimation;

                            this.ModelVM.Tools.AutoFitMode = AutoPageFitMode.FitToWidth;
                            // must set the center before the viewPortInfo because the calculation of the CanvasScaleCenter
                            // depends on the CanvasHeightScaled and CanvasWidthScaled getters which use ViewPortInfo
                            this.CanvasScaleCenter = e.Center;
                            this.ViewPortInfo = e.ViewPortInfo;

                            this.UpdateZoomButtons(this.CalculateZoomToFitWidthRate());
                            if (this.CanZoomIn() == false && this.ModelVM.Tools.ZoomInToolButtonVM != null)
                            {
                                this.ModelVM.Tools.ZoomInToolButtonVM.IsEnabled = false;

                                this.ModelVM.Tools.CurrentToolType = ToolType.Select;
                            }

                            if (this.CanZoomOut() && this.ModelVM.Tools.ZoomOutToolButtonVM != null)
                            {
                                this.ModelVM.Tools.ZoomOutToolButtonVM.IsEnabled = true;
                            }
                        }
                        else
                        {
                            this.CanvasScaleCenter = new Point(double.NaN, double.NaN);
                            this.ViewPortInfo = e.ViewPortInfo;
                        }
                        break;

                    // Zero, negative and unchanged rates are ignored, and unlike the other cases
                    // this one leaves AnimateZooming and AutoFitMode as they are.
                    case ZoomType.ZoomToRate:
                        if (e.ZoomRate > 0)
                        {
                            if (e.ZoomRate != this.CanvasScaleRate)
                            {
                                if (e.TargetGraph == this)
                                {
                                    this.ZoomTo(e.ZoomRate, e.Center);
                                }
                                else
                                {
                                    this.CanvasScaleCenter = new Point(double.NaN, double.NaN);
                                    this.CanvasScaleRate = e.ZoomRate;
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// A viewport change reported by any graph of the model is applied to all of them, but only
        /// the reporting graph turns animated zooming off.
        /// </summary>
        public void OnViewPortChanged(ViewPortChangedEventArgs e)
        {
            if (e.TargetModel == this.ModelVM)
            {
                this.ViewPortInfo = e.ViewPortInfo;
            }

            if (e.TargetGraph == this)
            {
                this.ModelVM.Tools.AnimateZooming = false;
            }
        }

        /// <summary>
        /// Scaled canvas size, for example 800x600 at rate 1.5 gives 1200x900; reading it can
        /// trigger the lazy measurement and the fit-mode recalculation.
        /// </summary>
        public double CanvasHeightScaled
        {
            get
            {
                return this.CanvasSizeAtScale1.Y * this.CanvasScaleRate;
            }
        }

        public double CanvasWidthScaled
        {
            get
            {
                return this.CanvasSizeAtScale1.X * this.CanvasScaleRate;
            }
        }

        /// <summary>
        /// In the fit modes every read recomputes the rate from the viewport and stores it, so a
        /// rate set earlier through the setter or ZoomTo is replaced while AutoFitMode is not None.
        /// The getter raises no change notification, so views learn about fit changes through
        /// RaiseCanvasSizePropertiesChanged.
        /// </summary>
        public double CanvasScaleRate
        {
            get
            {
                switch (this.ModelVM.Tools.AutoFitMode)
                {
                    case AutoPageFitMode.None:
                        return this.canvasScaleRate;
                    case AutoPageFitMode.FitToPage:
                        this.canvasScaleRate = this.CalculateZoomToFitPageRate();
                        return this.canvasScaleRate;
                    case AutoPageFitMode.FitToWidth:
                        this.canvasScaleRate = this.CalculateZoomToFitWidthRate();
                        return this.canvasScaleRate;
                    default:
                        return this.canvasScaleRate;
                }
            }

            set
            {
                // Rates of zero or below and unchanged rates are ignored, so no notifications are
                // raised for them.
                if (value > 0 && value != this.canvasScaleRate)
                {
                    this.canvasScaleRate = value;
                    this.RaisePropertyChanged("CanvasScaleRate");
                    this.RaisePropertyChanged("CanvasHeightScaled");
                    this.RaisePropertyChanged("CanvasWidthScaled");
                }
            }
        }

        public Visibility DrawingCanvasVisibility
        {
            get
            {
                return this.drawingCanvasVisibility;
            }

            // Raises a change notification even when the value is unchanged.
            set
            {
                this.drawingCanvasVisibility = value;
                this.RaisePropertyChanged("DrawingCanvasVisibility");
            }
        }

        public Point CanvasScaleCenter
        {
            get
            {
                return this.canvasScaleCenter;
            }

            // Raises a change notification on every set, including repeated NaN centers, so
            // listeners see each zoom request.
            set
            {
                this.canvasScaleCenter = value;
                this.RaisePropertyChanged("CanvasScaleCenter");
            }
        }

        public Point CanvasSizeAtScale1
        {
            // Measures lazily when the stored size is (0,0), so a graph created without nodes
            // picks up its extent on the first read after nodes exist.
            get
            {
                if (this.canvasSizeAtScale1.X == 0 && this.canvasSizeAtScale1.Y == 0)
                {
                    this.canvasSizeAtScale1 = this.CalculateRequiredCanvasSize();
                }

                return this.canvasSizeAtScale1;
            }

            // After storing the new size, the current rate is applied again through ZoomTo, which
            // clears the center and refreshes the zoom buttons.
            set
            {
                this.canvasSizeAtScale1 = value;
                this.ZoomTo(this.CanvasScaleRate);
                this.RaisePropertyChanged("CanvasSizeAtScale1");
            }
        }

        /// <summary>
        /// Zooms without a focal point by passing (NaN, NaN) as the center.
        /// </summary>
        protected void ZoomTo(double zoomFactor)
        {
            Point center = new Point(Double.NaN, Double.NaN);
            this.ZoomTo(zoomFactor, center);
        }

        /// <summary>
        /// The center is set before the rate, so its notification is raised first and a view
        /// reacting to the rate change already sees the new center. A factor of zero or below
        /// leaves the center, rate and buttons untouched.
        /// </summary>
        public void ZoomTo(double zoomFactor, Point center)
        {
            if (zoomFactor > 0)
            {
                this.CanvasScaleCenter = center;

                this.CanvasScaleRate = zoomFactor;

                this.UpdateZoomButtons(zoomFactor);
            }
        }

        /// <summary>
        /// Enables each zoom button from CanZoomIn and CanZoomOut and passes the new rate to both;
        /// a button that does not exist is skipped.
        /// </summary>
        private void UpdateZoomButtons(double zoomFactor)
        {
            if (this.ModelVM.Tools.ZoomInToolButtonVM != null)
            {
                this.ModelVM.Tools.ZoomInToolButtonVM.IsEnabled = this.CanZoomIn();
            }

            if (this.ModelVM.Tools.ZoomOutToolButtonVM != null)
            {
                this.ModelVM.Tools.ZoomOutToolButtonVM.IsEnabled = this.CanZoomOut();
            }

            if (this.ModelVM.Tools.ZoomInToolButtonVM != null)
            {
                this.ModelVM.Tools.ZoomInToolButtonVM.ZoomRate = zoomFactor;
            }

            if (this.ModelVM.Tools.ZoomOutToolButtonVM != null)
            {
                this.ModelVM.Tools.ZoomOutToolButtonVM.ZoomRate = zoomFactor;
            }
        }

        /// <summary>
        /// Assumes ZoomLevels is sorted ascending and compares with its last entry; for example,
        /// with levels [0.5, 1, 2] a rate of 2 cannot zoom in. An empty list disables zooming in.
        /// </summary>
        private bool CanZoomIn()
        {
            List<double> zoomLevels = this.Graph.Type.TypeDefinition.ZoomLevels;

            return (zoomLevels.Count > 0 && (this.CanvasScaleRate < zoomLevels[zoomLevels.Count - 1]));
        }

        /// <summary>
        /// Compares with the first, smallest level; with [0.5, 1, 2] a rate of 0.5 cannot zoom out.
        /// </summary>
        private bool CanZoomOut()
        {
            List<double> zoomLevels = this.Graph.Type.TypeDefinition.ZoomLevels;

            return (zoomLevels.Count > 0 && (this.CanvasScaleRate > zoomLevels[0]));
        }

        /// <summary>
        /// Walks down from the highest level to the first one strictly below the current rate, and
        /// falls back to the lowest level when none is below. With [0.5, 1, 2]: rate 1 gives 0.5,
        /// rate 0.75 gives 0.5, and rate 0.5 runs the index to -1, which is reset to 0, giving 0.5
        /// again, which OnZoom treats as no change.
        /// </summary>
        private double GetNextZoomOutLevel()
        {
            double previous = this.CanvasScaleRate;
            List<double> zoomLevels = this.Graph.Type.TypeDefinition.ZoomLevels;

            int previousIndex = zoomLevels.Count - 1;

            while (previousIndex >= 0 && zoomLevels[previousIndex] >= this.CanvasScaleRate)
            {
                previousIndex--;
            }

            if (previousIndex == -1)
            {
                previousIndex++;
            }

            previous = zoomLevels[previousIndex];

            return previous;
        }

        /// <summary>
        /// Walks up to the first level strictly above the current rate, and falls back to the
        /// highest level when none is above. With [0.5, 1, 2]: rate 1 gives 2, rate 1.3 gives 2,
        /// and rate 2 runs past the end, so the last index gives 2 again.
        /// </summary>
        private double GetNextZoomInLevel()
        {
            double next = this.CanvasScaleRate;
            List<double> zoomLevels = this.Graph.Type.TypeDefinition.ZoomLevels;

            int nextIndex = 0;

            while (nextIndex < zoomLevels.Count && zoomLevels[nextIndex] <= this.CanvasScaleRate)
            {
                nextIndex++;
            }

            if (nextIndex == zoomLevels.Count)
            {
                nextIndex--;
            }

            next = zoomLevels[nextIndex];

            return next;
        }

        /// <summary>
        /// Null values are ignored. In a fit mode the scale properties are announced as changed, so
        /// bound views read CanvasScaleRate again and get a rate fitted to the new viewport.
        /// </summary>
        public ViewPortInfo ViewPortInfo
        {
            get
            {
                return this.viewPortInfo;
            }

            set
            {
                if (value != null)
                {
                    this.viewPortInfo = value;
                    this.RaisePropertyChanged("ViewPortInfo");

                    if (this.ModelVM.Tools.AutoFitMode != AutoPageFitMode.None)
                    {
                        this.RaiseCanvasSizePropertiesChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Raises the three scale-related properties, which makes bound views re-read the getters,
        /// including the fit-mode recalculation.
        /// </summary>
        public void RaiseCanvasSizePropertiesChanged()
        {
            this.RaisePropertyChanged("CanvasScaleRate");
            this.RaisePropertyChanged("CanvasHeightScaled");
            this.RaisePropertyChanged("CanvasWidthScaled");
        }

        /// <summary>
        /// Picks the smaller of the vertical and horizontal ratios, so the whole extent fits. For
        /// example, a 1000x500 viewport and a 2000x400 canvas give 500/400 = 1.25 and 1000/2000 =
        /// 0.5, so the rate is 0.5. Without a viewport or with an empty canvas the rate stays 1.
        /// </summary>
        private double CalculateZoomToFitPageRate()
        {
            double rate = 1;

            if (this.ViewPortInfo != null)
            {
                double height = this.ViewPortInfo.ViewPortRect.Height;
                double width = this.ViewPortInfo.ViewPortRect.Width;
                if (this.CanvasSizeAtScale1.X > 0 && this.CanvasSizeAtScale1.Y > 0)
                {
                    double widthRate = height / this.CanvasSizeAtScale1.Y;
                    double heightRate = width / this.CanvasSizeAtScale1.X;
                    rate = Math.Min(widthRate, heightRate);
                }
            }

            return rate;
        }

        /// <summary>
        /// Fits the width first. If the scaled height would then exceed the viewport, a vertical
        /// scrollbar is assumed: its width is subtracted and the rate recomputed, and if the canvas
        /// then no longer fills the height, the height ratio is used instead.
        /// </summary>
        private double CalculateZoomToFitWidthRate()
        {
            double rate = 1;

            if (this.ViewPortInfo != null && this.CanvasSizeAtScale1.X > 0 && this.CanvasSizeAtScale1.Y > 0)
            {
                double height = this.ViewPortInfo.ViewPortRect.Height;
                double width = this.ViewPortInfo.ViewPortRect.Width;
                rate = width / this.CanvasSizeAtScale1.X;

                // Example with a 1000x600 viewport and a 20 px scrollbar: a 500x320 canvas gives
                // 2, then 640 > 600, so 980/500 = 1.96 and 627.2 stays above 600, giving 1.96. A
                // 500x305 canvas gives 610 > 600, then 1.96 and 597.8 < 600, so 600/305 ≈ 1.967.
                if ((this.CanvasSizeAtScale1.Y * rate) > height)
                {
                    width -= this.ViewPortInfo.VerticalScrollbarWidth;
                    rate = width / this.CanvasSizeAtScale1.X;
                    if ((this.CanvasSizeAtScale1.Y * rate) < height)
                    {
                        rate = height / this.CanvasSizeAtScale1.Y;
                    }
                }
            }

            return rate;
        }

        /// <summary>
        /// Creates a fresh dictionary with an empty list for every node and link type of the graph
        /// type, keyed by model runtime type. Seeding makes counts read 0 and lets CanAddLink index
        /// the dictionary directly; two types sharing a runtime type would make Dictionary.Add
        /// throw ArgumentException.
        /// </summary>
        private void CreateElementsByTypeDictionary()
        {
            this.elementsByType = new Dictionary<Type, List<ElementVM>>();

            foreach (NodeType nodeType in this.Graph.Type.NodeTypes.Values)
            {
                this.elementsByType.Add(nodeType.NodeTypeDefinition.ModelRuntimeType, new List<ElementVM>());
            }

            foreach (LinkType linkType in this.Graph.Type.LinkTypes.Values)
            {
                this.elementsByType.Add(linkType.LinkTypeDefinition.ModelRuntimeType, new List<ElementVM>());
            }
        }

        #endregion

        #region Public methods that should only be used through events by subclasses of GraphVM
        #region Node creation

        /// <summary>
        /// Accepts a target given either as this view model or as its Graph. The rule set is
        /// checked before creating, and again afterwards so the tool button is disabled as soon as
        /// the last allowed instance exists. A refused request is reported by sending
        /// NodeCreationFailedEventArgs with the failing rule set. IsFulfilled is read through
        /// Value, so it must hold a value.
        /// </summary>
        public void OnCreateNode(CreateNodeEventArgs e)
        {
            if (e.TargetGraphVM == this || e.TargetGraph == this.Graph)
            {
                RuleSet result = this.ModelVM.CanAddNodeOfType(e.NodeType);
                if (result.IsFulfilled.Value)
                {
                    this.ModelVM.CreateNode(e.NodeType, this, e.CanvasLeft, e.CanvasTop, e.Width, e.Height, e.NodeText, e.NodeName, e.CreationMode);

                    result = this.ModelVM.CanAddNodeOfType(e.NodeType);
                    if (!result.IsFulfilled.Value)
                    {
                        this.ModelVM.DisableElementToolButton(e.NodeType);
                    }
                }
                else
                {
                    Messenger.Default.Send<NodeCreationFailedEventArgs>(new NodeCreationFailedEventArgs(e, result));
                }
            }
        }

        #endregion

        #region Link creation

        /// <summary>
        /// Only the target graph asks the model to create the link; the rules are left to
        /// ModelVM.CreateLink.
        /// </summary>
        public void OnCreateLink(CreateLinkEventArgs e)
        {
            if (e.TargetGraph == this)
            {
                this.ModelVM.CreateLink(e.SourceNodeVM, e.TargetNodeVM, e.LinkType, this);
            }
        }

        #endregion

        /// <summary>
        /// Empty hook that subclasses override to react to node layout changes.
        /// </summary>
        public virtual void OnNodeLayoutChanged(NodeLayoutChangedEventArgs e)
        {
        }

        /// <summary>
        /// Forwards to the model graph without any target check.
        /// </summary>
        internal void OnNodeViewCreated(NodeViewCreatedEventArgs e)
        {
            this.Graph.OnNodeViewCreated(e);
        }

        /// <summary>
        /// Empty hook that subclasses override to react to a created link view.
        /// </summary>
        public virtual void OnLinkViewCreated(LinkViewCreatedEventArgs e)
        {
        }

        /// <summary>
        /// Has no target check, so every GraphVM rebuilds its external nodes on this message;
        /// external links are not rebuilt here.
        /// </summary>
        public void OnExternalNodesChanged(ExternalNodesChangedEventArgs e)
        {
            this.RegisterExternalNodes();
        }

        /// <summary>
        /// Mirrors changes to the model's node collection. Added nodes get a view model of the
        /// matching kind, are registered, announced with NodeCreatedEventArgs and selected one
        /// after another, so with several new nodes the last one ends up selected. Removed nodes
        /// are unregistered if found, and Reset and Replace are ignored.
        /// </summary>
        void OnGraphNodesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NodeVM meta = null;
            NodeVM metaToDelete;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (Node node in e.NewItems)
                    {
                        meta = null;
                        CompositeNodeType compositeType = node.Type.NodeTypeDefinition.CompositeType;
                        ChildNodeType childType = node.Type.NodeTypeDefinition.ChildType;

                        // Single-pass version of the choice in RegisterNodes: composite kind
                        // first, then child kind, else a plain NodeVM, with unsupported kinds
                        // throwing NotSupportedException.
                        if (compositeType != CompositeNodeType.None)
                        {
                            switch (compositeType)
                            {
                                case CompositeNodeType.Table:
                                    meta = new TableNodeVM(node, this);
                                    break;
                                default:
                                    throw new NotSupportedException(string.Format("GraphVM does not support creating a CompositeNodeVM of type {0}.", compositeType));
                            }
                        }
                        else if (childType != ChildNodeType.None)
                        {
                            switch (childType)
                            {
                                case ChildNodeType.Column:
                                    meta = new ColumnNodeVM(node, this);
                                    break;
                                default:
                                    throw new NotSupportedException(string.Format("GraphVM does not support creating a ChildNodeVM of type {0}.", childType));
                            }
                        }
                        else
                        {
                            meta = new NodeVM(node, this);
                        }

                        if (meta != null)
                        {
                            this.RegisterElement(meta);
                        }

                        // Sent after registration, so receivers can already find the node by key.
                        Messenger.Default.Send<NodeCreatedEventArgs>(new NodeCreatedEventArgs(this, meta));

                        // New column nodes raise a width change right away.
                        if (meta is ColumnNodeVM)
                        {
                            meta.RaiseWidthChanged();
                        }

                        this.SelectElement(new SelectElementEventArgs(meta.Key, SelectionState.Selected, true));
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    // Removal looks up the view model by model reference; nodes without one are
                    // skipped.
                    foreach (Node node in e.OldItems)
                    {
                        metaToDelete = this.GetNodeVM(node);
                        if (metaToDelete != null)
                        {
                            this.UnregisterElement(metaToDelete);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                case NotifyCollectionChangedAction.Replace:
                default:
                    break;
            }
        }

        /// <summary>
        /// Raises the ConnectionStateChanged event of all nodes.
        /// (Currently used by FunctionHighlightRule to apply the highlight rule
        /// to all nodes when a link is added or removed.)
        /// </summary>
        public void RaiseConnectionStatesChanged()
        {
            // Sends the notification to regular nodes only; external nodes are not notified.
            foreach(NodeVM nodeVM in this.Nodes)
            {
                nodeVM.RaiseConnectionStateChanged();
            }
        }

        /// <summary>
        /// Raises PropertyChanged event for the ExternalLinks property.
        /// (Currently used by FunctionHighlightRule to apply the highlight rule.)
        /// </summary>
        public void RaiseExternalLinksChanged()
        {
            RaisePropertyChanged("ExternalLinks");
        }
        #region Selection

        public ElementVM SelectedElement
        {
            get
            {
                return this.selectedElement;
            }

            // A non-null value goes through SelectElement, so an element whose type is not
            // selectable leaves the selection unchanged; null clears the current selection.
            set
            {
                ElementVM newSelectedElement = value;

                if (this.selectedElement != value)
                {
                    if (value != null)
                    {
                        this.SelectElement(new SelectElementEventArgs(newSelectedElement.Key, SelectionState.Selected, false));
                    }
                    else
                    {
                        this.ClearSelection();
                    }
                }
            }
        }

        public ElementVM FocusedElement
        {
            get
            {
                return this.focusedElement;
            }

            // Only stores the value; IsFocused flags and notifications are handled by FocusElement
            // and ClearFocus.
            set
            {
                this.focusedElement = value;
            }
        }

        /// <summary>
        /// Moves focus from the current element to the one with this key. Unknown keys and the
        /// already focused element change nothing, and because only elementsById is searched,
        /// external nodes cannot be focused.
        /// </summary>
        private void FocusElement(object elementId)
        {
            ElementVM elementVM = this.FindElementVM(elementId);

            if (elementVM != null && this.FocusedElement != elementVM)
            {
                if (this.FocusedElement != null)
                {
                    this.FocusedElement.IsFocused = false;
                }

                elementVM.IsFocused = true;
                this.FocusedElement = elementVM;
                RaisePropertyChanged("FocusedElement");
            }
        }

        /// <summary>
        /// Clears the flag on the focused element and notifies only when something was focused.
        /// </summary>
        public void ClearFocus()
        {
            if (this.FocusedElement != null)
            {
                this.FocusedElement.IsFocused = false;
                this.FocusedElement = null;

                RaisePropertyChanged("FocusedElement");
            }
        }

        /// <summary>
        /// Clears every element in Elements that is not Unselected, including highlighted ones;
        /// each cleared element raises SelectedElement and triggers Graph.OnSelectionCleared.
        /// </summary>
        public void ForceClearSelection()
        {
            foreach (ElementVM elementVM in this.Elements)
            {
                if (elementVM.SelectionState != SelectionState.Unselected)
                {
                    this.ClearSelection(elementVM);
                }
            }
        }

        /// <summary>
        /// Unselects the dependent elements first: a node's outgoing links or a link's source node.
        /// The SelectedElement field is cleared even when the given element was not the selected
        /// one. Links are not hidden here.
        /// </summary>
        private void ClearSelection(ElementVM elementVM)
        {
            if (elementVM is NodeVM)
            {
                this.UnselectOutgoingLinks(elementVM as NodeVM);
            }
            else if (elementVM is LinkVM)
            {
                this.UnselectSourceNode(elementVM as LinkVM);
            }

            elementVM.SelectionState = SelectionState.Unselected;

            this.selectedElement = null;
            this.RaisePropertyChanged("SelectedElement");

            this.OnSelectionCleared(elementVM);
        }

        /// <summary>
        /// Does nothing when there is no selection.
        /// </summary>
        public void ClearSelection()
        {
            if (this.SelectedElement != null)
            {
                this.ClearSelection(this.SelectedElement);
            }
        }

        /// <summary>
        /// Restores a node's z-level from its type, undoing the raise applied on selection, before
        /// the model graph is told.
        /// </summary>
        protected void OnSelectionCleared(ElementVM oldSelectedElement)
        {
            if (oldSelectedElement is NodeVM)
            {
                NodeVM nodeVM = oldSelectedElement as NodeVM;
                oldSelectedElement.ZIndex = nodeVM.Node.Type.NodeTypeDefinition.ZLevel;
            }

            this.Graph.OnSelectionCleared(oldSelectedElement);
        }

        /// <summary>
        /// Looks the key up among regular elements and external links first, then among external
        /// nodes; an unknown key changes nothing.
        /// </summary>
        private void SelectElement(object elementId, SelectionState selectionState)
        {
            ElementVM elementVM = this.FindElementVM(elementId);

            if (elementVM == null)
            {
                elementVM = this.FindExternalNodeVM(elementId);
            }

            if (elementVM != null)
            {
                this.OnSelectedElementChanged(this.SelectedElement, elementVM, selectionState);
            }
        }

        /// <summary>
        /// Undoes the old selection and applies the new one. For an old node, its outgoing links
        /// are unselected, hidden unless ShowAllLinks is on, and its z-level restored; for an old
        /// link, its source node is unselected and the source's outgoing links are hidden. When old
        /// and new are the same element, that cleanup is skipped and only the new state is applied.
        /// </summary>
        protected virtual void OnSelectedElementChanged(ElementVM oldSelectedElement, ElementVM newSelectedElement, SelectionState newSelectionState)
        {
            if (oldSelectedElement != null && oldSelectedElement != newSelectedElement)
            {
                if (oldSelectedElement is NodeVM)
                {
                    this.UnselectOutgoingLinks(oldSelectedElement as NodeVM);
                    if (this.ModelVM.ShowAllLinks == false)
                    {
                        this.HideOutgoingLinks(oldSelectedElement as NodeVM);
                    }

                    NodeVM nodeVM = oldSelectedElement as NodeVM;
                    oldSelectedElement.ZIndex = nodeVM.Node.Type.NodeTypeDefinition.ZLevel;
                }
                else if (oldSelectedElement is LinkVM)
                {
                    this.UnselectSourceNode(oldSelectedElement as LinkVM);
                    if (this.ModelVM.ShowAllLinks == false)
                    {
                        this.HideOutgoingLinks((oldSelectedElement as LinkVM).Source);
                    }
                }
                oldSelectedElement.SelectionState = SelectionState.Unselected;
            }

            // Made visible first, because a link selected while ShowAllLinks is off may currently
            // be collapsed.
            newSelectedElement.Visibility = Visibility.Visible;
            newSelectedElement.SelectionState = newSelectionState;

            this.selectedElement = newSelectedElement;
            this.RaisePropertyChanged("SelectedElement");

            if (newSelectedElement is NodeVM)
            {
                NodeVM nodeVM = newSelectedElement as NodeVM;

                if(!(nodeVM is CompositeNodeVM))
                {
                    // Lifts a selected plain or child node above elements of its level, for
                    // example from ZLevel 10 to 1510; composite nodes keep their z-level.
                    nodeVM.ZIndex = nodeVM.Node.Type.NodeTypeDefinition.ZLevel + 1500;
                }

                if (this.ModelVM.ShowAllLinks == false)
                {
                    this.ShowOutgoingLinks(newSelectedElement as NodeVM);
                }
                this.HighlightOutgoingLinks(newSelectedElement as NodeVM);
            }
            else if (newSelectedElement is LinkVM)
            {
                this.HighlightSourceNode(newSelectedElement as LinkVM);
            }

            // The model graph is told last, after all view model state is settled.
            this.Graph.OnSelectedElementChanged(oldSelectedElement, newSelectedElement, newSelectionState);
        }

        /// <summary>
        /// A mouse press on an element sets MouseDownOnElement, and the next clear request then
        /// only resets the flag, so the click that hit an element does not also clear its focus.
        /// Otherwise focus is cleared, and on request the selection too, with unselected links
        /// hidden when ShowAllLinks is off.
        /// </summary>
        public void ClearFocus(ClearFocusEventArgs e)
        {
            if (this.MouseDownOnElement == true)
            {
                this.MouseDownOnElement = false;
            }
            else
            {
                this.ClearFocus();

                if (e.AlsoClearSelection == true)
                {
                    this.ClearSelection();

                    if (this.ModelVM.ShowAllLinks == false)
                    {
                        this.ModelVM.HideUnselectedLinks();
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the element's type is selectable and the requested state ranks above
        /// Highlighted in the SelectionState order. On success focus either moves to the element or
        /// is cleared; anything refused leaves selection and focus untouched.
        /// </summary>
        public void SelectElement(SelectElementEventArgs e)
        {
            bool isSelectable = false;

            ElementVM elementVM = this.FindElementVM(e.SelectElementId);
            if (elementVM == null)
            {
                elementVM = this.FindExternalNodeVM(e.SelectElementId);
            }

            if (elementVM != null)
            {
                // Selectability comes from the type definition of the node or link.
                if (elementVM is NodeVM)
                {
                    NodeVM nodeVM = elementVM as NodeVM;
                    isSelectable = nodeVM.Node.Type.NodeTypeDefinition.IsSelectable;
                }
                else if (elementVM is LinkVM)
                {
                    LinkVM linkVM = elementVM as LinkVM;
                    isSelectable = linkVM.Link.Type.LinkTypeDefinition.IsSelectable;
                }

                if (isSelectable && e.ToSelectionState > SelectionState.Highlighted)
                {
                    this.SelectElement(e.SelectElementId, e.ToSelectionState);

                    if (e.FocusElement == true)
                    {
                        this.FocusElement(e.SelectElementId);
                    }
                    else
                    {
                        this.ClearFocus();
                    }
                }
            }
        }

        /// <summary>
        /// Marks the link's source node as highlighted; a link without a source is skipped.
        /// </summary>
        protected void HighlightSourceNode(LinkVM linkVM)
        {
            if (linkVM.Source != null)
            {
                linkVM.Source.SelectionState = SelectionState.Highlighted;
            }
        }

        /// <summary>
        /// Resets the link's source node to Unselected, even if that node was selected for another
        /// reason.
        /// </summary>
        protected void UnselectSourceNode(LinkVM linkVM)
        {
            if (linkVM.Source != null)
            {
                linkVM.Source.SelectionState = SelectionState.Unselected;
            }
        }

        /// <summary>
        /// Highlights every link in Links whose Source is this node, external links included.
        /// </summary>
        protected void HighlightOutgoingLinks(NodeVM nodeVM)
        {
            List<LinkVM> connectedLinks = this.GetOutgoingLinks(nodeVM);
            foreach (LinkVM connectedLink in connectedLinks)
            {
                connectedLink.SelectionState = SelectionState.Highlighted;
            }
        }

        protected void UnselectOutgoingLinks(NodeVM nodeVM)
        {
            List<LinkVM> connectedLinks = this.GetOutgoingLinks(nodeVM);
            foreach (LinkVM connectedLink in connectedLinks)
            {
                connectedLink.SelectionState = SelectionState.Unselected;
            }
        }

        /// <summary>
        /// Collapses every outgoing link of this node; used when ShowAllLinks is off and the node
        /// loses selection.
        /// </summary>
        protected void HideOutgoingLinks(NodeVM nodeVM)
        {
            List<LinkVM> connectedLinks = this.GetOutgoingLinks(nodeVM);
            foreach (LinkVM connectedLink in connectedLinks)
            {
                connectedLink.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Makes every outgoing link of this node visible so the selection shows its connections.
        /// </summary>
        protected void ShowOutgoingLinks(NodeVM nodeVM)
        {
            List<LinkVM> connectedLinks = this.GetOutgoingLinks(nodeVM);
            foreach (LinkVM connectedLink in connectedLinks)
            {
                connectedLink.Visibility = Visibility.Visible;
            }
        }

        #endregion



        /// <summary>
        /// When adding a control with the SingleNodeTool, this method is called, because the view model has been added to the datacontext, that's why the instance is given.
        /// </summary>
        public virtual void DoAddNode(NodeVM node, double canvasLeft, double canvasTop)
        {
            // Position is assigned before registration, so the view sees its coordinates as soon
            // as it is added to Elements.
            node.CanvasLeft = canvasLeft;
            node.CanvasTop = canvasTop;
            this.RegisterElement(node);
        }

        /// <summary>
        /// When adding a link with the LinkTool, this method is called, because the view model has been added to the datacontext, that's why the instance is given.
        /// </summary>
        public virtual void DoAddLink(LinkVM link, NodeVM source, NodeVM target)
        {
            // Source and target are not used here; the LinkVM already carries its endpoints.
            this.RegisterElement(link);
        }

        /// <summary>
        /// Removes a node in a fixed order: drop focus and selection if it is selected, detach it
        /// from its composite parent, unregister its outgoing links, unregister the node, then
        /// re-evaluate the tool buttons. The rule check runs after unregistering, so the count no
        /// longer includes this node and the button can be enabled again.
        /// </summary>
        public virtual void DoDeleteNode(NodeVM nodeVM)
        {
            if (this.SelectedElement == nodeVM)
            {
                this.ClearFocus(new ClearFocusEventArgs(true));
            }

            if (nodeVM is ChildNodeVM)
            {
                ChildNodeVM childNodeVM = nodeVM as ChildNodeVM;
                CompositeNodeVM parent = childNodeVM.Parent;
                // A child node is detached from its composite before it leaves the registries.
                parent.RemoveChild(childNodeVM);
            }

            // if a node is deleted whose outgoing link is an external link
            // (and the external link's other node is external too),
            // then the external link would remain visible and cause a runtime error
            List<LinkVM> outgoingLinks = this.GetOutgoingLinks(nodeVM);

            foreach (LinkVM outgoingLink in outgoingLinks)
            {
                this.UnregisterExternalLink(outgoingLink);
            }

            this.UnregisterElement(nodeVM);
            RuleSet result = this.ModelVM.CanAddNodeOfType(nodeVM.Node.Type);
            if (result.IsFulfilled.Value)
            {
                this.ModelVM.EnableElementToolButton(nodeVM.Node.Type);
            }
            // All tool buttons are refreshed, not just the one for this node type.
            this.ModelVM.UpdateElementToolButtons();
        }

        /// <summary>
        /// Clears focus and selection first if the link is selected. A link hosted outside an
        /// internal element is also removed from the external registries.
        /// </summary>
        public virtual void DoDeleteLink(LinkVM linkVM)
        {
            if (this.SelectedElement == linkVM)
            {
                this.ClearFocus(new ClearFocusEventArgs(true));
            }

            this.UnregisterElement(linkVM);

            if (linkVM.Link.Type.LinkTypeDefinition.HostType != DrawingHostType.InternalElement)
            {
                this.UnregisterExternalLink(linkVM);
            }
        }

        #region Dragging

        /// <summary>
        /// Set outside this class when a press lands on an element; ClearFocus(ClearFocusEventArgs)
        /// treats it as a one-shot flag.
        /// </summary>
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

        public ElementVM DraggedElement
        {
            get
            {
                return this.draggedElement;
            }

            set
            {
                this.draggedElement = value;
            }
        }

        /// <summary>
        /// Only one element is dragged at a time: a second start is ignored until EndDragElement
        /// arrives for the same element. Elements are found by key in elementsById, so external
        /// nodes cannot be dragged this way.
        /// </summary>
        public void StartDragElement(DragNodeEventArgs e)
        {
            ElementVM element = this.FindElementVM(e.ElementKey);

            if (element != null && this.DraggedElement == null)
            {
                element.IsDragged = true;
                this.DraggedElement = element;
            }
        }

        /// <summary>
        /// Ends the drag only for the element that started it; requests for any other key are
        /// ignored.
        /// </summary>
        public void EndDragElement(DragNodeEventArgs e)
        {
            ElementVM element = this.FindElementVM(e.ElementKey);

            if (element != null && this.DraggedElement == element)
            {
                element.IsDragged = false;
                this.DraggedElement = null;
            }
        }

        #endregion

        #region Resizing

        public ElementVM ResizedElement
        {
            get
            {
                return this.resizedElement;
            }

            set
            {
                this.resizedElement = value;
            }
        }

        /// <summary>
        /// Same one-at-a-time rule as dragging, tracked in ResizedElement.
        /// </summary>
        public void StartResizeElement(ResizeNodeEventArgs e)
        {
            ElementVM element = this.FindElementVM(e.ElementKey);

            if (element != null && this.ResizedElement == null)
            {
                element.IsResized = true;
                this.ResizedElement = element;
            }
        }

        /// <summary>
        /// Ends the resize only for the element that started it.
        /// </summary>
        public void EndResizeElement(ResizeNodeEventArgs e)
        {
            ElementVM element = this.FindElementVM(e.ElementKey);

            if (element != null && this.ResizedElement == element)
            {
                element.IsResized = false;
                this.ResizedElement = null;
            }
        }

        #endregion
        #region Constraint checks

        /// <summary>
        /// Base version allows every node type and adds no messages; subclasses override it to add
        /// limits.
        /// </summary>
        public virtual bool CanAddNodeOfType(NodeType nodeType, ref List<string> messages)
        {
            bool canAdd = true;

            return canAdd;
        }

        /// <summary>
        /// Rejects the link when its type has reached MaxInstancesInGraph, external links included.
        /// The check is for exact equality; for example, with a limit of 3 and 3 registered links
        /// it fails and adds a message. The type must belong to this graph's type, so that its list
        /// was seeded; messages must be non-null.
        /// </summary>
        public virtual bool CanAddLink(LinkType linkType, NodeVM source, NodeVM target, ref List<string> messages)
        {
            bool canAdd = true;

            LinkTypeDefinition linkTypeDef = linkType.LinkTypeDefinition;

            if (this.ElementsByType[linkTypeDef.ModelRuntimeType].Count == linkTypeDef.MaxInstancesInGraph)
            {
                canAdd = false;
                messages.Add(string.Format("Maximum number of link instances in graph ({0}) has already been reached.", linkTypeDef.MaxInstancesInGraph));
            }

            return canAdd;
        }

        /// <summary>
        /// Runs both checks without stopping early, so a link that is already registered and also
        /// at the limit adds two messages.
        /// </summary>
        public bool CanAddLink(LinkVM link, ref List<string> messages)
        {
            bool canAdd = true;

            LinkTypeDefinition linkTypeDef = link.Link.Type.LinkTypeDefinition;

            if (this.Links.Contains(link))
            {
                canAdd = false;
                messages.Add("Link is already part of this graph.");
            }

            if (this.ElementsByType[linkTypeDef.ModelRuntimeType].Count == linkTypeDef.MaxInstancesInGraph)
            {
                canAdd = false;
                messages.Add(string.Format("Maximum number of link instances in graph ({0}) has already been reached.", linkTypeDef.MaxInstancesInGraph));
            }

            return canAdd;
        }

        #endregion
        #endregion
    }
}
