/*
 * Event argument classes passed between the graph editor's parts. Each describes one change with
 * the graph view models, keys, views or flags it needs. Most values are fixed by the constructor
 * and exposed read-only. DeleteElementEventArgs, GraphRefreshedEventArgs and RefreshGraphEventArgs
 * have settable properties, and CreateNodeEventArgs lets NodeText and NodeName be filled in later.
 * The two delete requests carry a CanDelete verdict and a rule set from the sender, plus a
 * writable DoDelete answer for the receiver. CreateNodeEventArgs targets either a graph view model
 * or a graph, and NodeCreationFailedEventArgs extends it with a rule set.
 */
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// Identifies the element by an opaque key rather than a view model. Both properties stay
    /// settable after construction, so any handler holding these args can change the target graph
    /// or key that later readers see.
    /// </summary>
    public class DeleteElementEventArgs
    {
        public DeleteElementEventArgs(GraphVM targetGraph, object elementKey)
        {
            TargetGraph = targetGraph;
            ElementKey = elementKey;
        }

        public GraphVM TargetGraph { get; set; }

        public object ElementKey { get; set; }
    }

    /// <summary>
    /// Read-only pair of a link view model and a graph view model, fixed at construction.
    /// </summary>
    public class DeleteLinkEventArgs
    {
        private LinkVM linkVM;
        private GraphVM graphVM;

        public DeleteLinkEventArgs(LinkVM linkVM, GraphVM graphVM)
        {
            this.linkVM = linkVM;
            this.graphVM = graphVM;
        }

        public LinkVM LinkVM
        {
            get { return linkVM; }
        }

        public GraphVM GraphVM
        {
            get { return graphVM; }
        }
    }

    /// <summary>
    /// Carries a node deletion question to a receiver. CanDelete and ValidationRules are fixed by
    /// whoever builds the request, while DoDelete is the only value that can change afterwards.
    /// </summary>
    public class DeleteNodeRequest
    {
        private GraphVM graphToDeleteFrom;
        private NodeVM nodeToBeDeleted;
        private bool canDelete;
        private Rules.RuleSet validationRules;
        /// <summary>
        /// The constructor never sets this field, so it starts false.
        /// </summary>
        private bool doDelete;

        public DeleteNodeRequest(GraphVM graphToDeleteFrom,
            NodeVM nodeToBeDeleted,
            bool canDelete,
            Rules.RuleSet validationRules)
        {
            this.graphToDeleteFrom = graphToDeleteFrom;
            this.nodeToBeDeleted = nodeToBeDeleted;
            this.canDelete = canDelete;
            this.validationRules = validationRules;
        }

        public GraphVM GraphToDeleteFrom
        {
            get { return graphToDeleteFrom; }
        }

        public NodeVM NodeToBeDeleted
        {
            get { return nodeToBeDeleted; }
        }

        public bool CanDelete
        {
            get { return canDelete; }
        }

        public Rules.RuleSet ValidationRules
        {
            get { return validationRules; }
        }

        /// <summary>
        /// The one writable answer on the request. A handler that never writes it leaves it false.
        /// </summary>
        public bool DoDelete
        {
            get { return doDelete; }
            set { doDelete = value; }
        }
    }

    /// <summary>
    /// Same shape and rules as DeleteNodeRequest, but for a link; doDelete likewise starts false
    /// because the constructor does not set it.
    /// </summary>
    public class DeleteLinkRequest
    {
        private GraphVM graphToDeleteFrom;
        private LinkVM linkToBeDeleted;
        private bool canDelete;
        private Rules.RuleSet validationRules;
        private bool doDelete;

        public DeleteLinkRequest(GraphVM graphToDeleteFrom,
            LinkVM linkToBeDeleted,
            bool canDelete,
            Rules.RuleSet validationRules)
        {
            this.graphToDeleteFrom = graphToDeleteFrom;
            this.linkToBeDeleted = linkToBeDeleted;
            this.canDelete = canDelete;
            this.validationRules = validationRules;
        }

        public GraphVM GraphToDeleteFrom
        {
            get { return graphToDeleteFrom; }
        }

        public LinkVM LinkToBeDeleted
        {
            get { return linkToBeDeleted; }
        }

        public bool CanDelete
        {
            get { return canDelete; }
        }

        public Rules.RuleSet ValidationRules
        {
            get { return validationRules; }
        }

        public bool DoDelete
        {
            get { return doDelete; }
            set { doDelete = value; }
        }
    }

    /// <summary>
    /// Wraps a single editor tools view model, readable through TargetTools.
    /// </summary>
    public class EditorToolsLoadedEventArgs
    {
        private EditorToolsVM targetTools;

        public EditorToolsLoadedEventArgs(EditorToolsVM editorToolsVM)
        {
            targetTools = editorToolsVM;
        }

        public EditorToolsVM TargetTools
        {
            get { return targetTools; }
        }
    }

    /// <summary>
    /// Pairs an element view with the focus flag passed at construction; one type covers both
    /// directions, told apart by Focused.
    /// </summary>
    public class ElementFocusChangedEventArgs
    {
        private ElementView element;
        private bool focused;

        public ElementFocusChangedEventArgs(ElementView element, bool focused)
        {
            this.element = element;
            this.focused = focused;
        }

        public ElementView Element
        {
            get { return element; }
        }

        public bool Focused
        {
            get { return focused; }
        }
    }

    /// <summary>
    /// Wraps the standard collection change arguments unchanged, so receivers read Action, NewItems
    /// and OldItems from CollectionChangedEventArgs itself.
    /// </summary>
    public class ExternalNodesChangedEventArgs
    {
        private NotifyCollectionChangedEventArgs collectionChangedEventArgs;

        public ExternalNodesChangedEventArgs(NotifyCollectionChangedEventArgs eventArgs)
        {
            collectionChangedEventArgs = eventArgs;
        }

        public NotifyCollectionChangedEventArgs CollectionChangedEventArgs { get { return collectionChangedEventArgs; } }
    }

    public class ExternalNodeViewsAvailableEventArgs
    {
        /// <summary>
        /// Stores the caller's dictionary itself, not a copy. Entries a receiver adds or removes
        /// are therefore seen by the code that built the args and by anyone else holding them.
        /// </summary>
        private Dictionary<object, NodeView> externalNodeViews;

        public ExternalNodeViewsAvailableEventArgs(Dictionary<object, NodeView> externalNodeViews)
        {
            this.externalNodeViews = externalNodeViews;
        }

        public Dictionary<object, NodeView> ExternalNodeViews { get { return externalNodeViews; } }
    }

    /// <summary>
    /// RefreshedGraph has a setter, so a handler can replace the graph that later readers of the
    /// same args instance get.
    /// </summary>
    public class GraphRefreshedEventArgs
    {
        private Graph graph;

        public GraphRefreshedEventArgs(Graph refreshedGraph)
        {
            graph = refreshedGraph;
        }

        public Graph RefreshedGraph
        {
            get { return graph; }
            set { graph = value; }
        }
    }

    /// <summary>
    /// Holds the graph view model given at construction. GraphViewUnloadedEventArgs below has the
    /// identical shape, so only the type tells load from unload.
    /// </summary>
    public class GraphViewLoadedEventArgs
    {
        private GraphVM targetGraph;

        public GraphViewLoadedEventArgs(GraphVM graphVM)
        {
            targetGraph = graphVM;
        }

        public GraphVM TargetGraph
        {
            get { return targetGraph; }
        }
    }

    public class GraphViewUnloadedEventArgs
    {
        private GraphVM targetGraph;

        public GraphViewUnloadedEventArgs(GraphVM graphVM)
        {
            targetGraph = graphVM;
        }

        public GraphVM TargetGraph
        {
            get { return targetGraph; }
        }
    }

    /// <summary>
    /// Carries no data; the type alone is the message.
    /// </summary>
    public class HideLinksEventArgs
    {
        public HideLinksEventArgs()
        {
        }
    }

    /// <summary>
    /// Names a link only by its key, with no view model attached.
    /// </summary>
    public class LinkDeletedExternallyEventArgs
    {
        private object key;

        public LinkDeletedExternallyEventArgs(object key)
        {
            this.key = key;
        }

        public object Key
        {
            get { return key; }
        }
    }

    /// <summary>
    /// Abstract base for the link-drawing messages. Started, Ended and Cancelled add nothing but
    /// their type, so a receiver tells the phase apart by which subclass it gets.
    /// </summary>
    public abstract class LinkViewEventArgs
    {
        private GraphVM graphVM;

        public LinkViewEventArgs(GraphVM graphVM)
        {
            this.graphVM = graphVM;
        }

        public GraphVM GraphVM
        {
            get { return graphVM; }
        }
    }
    public class LinkViewCancelledEventArgs : LinkViewEventArgs
    {
        public LinkViewCancelledEventArgs(GraphVM graphVM)
            : base(graphVM)
        {

        }
    }

    /// <summary>
    /// Stands outside the LinkViewEventArgs hierarchy. Note that the constructor takes the
    /// container graph first and the new link second.
    /// </summary>
    public class LinkViewCreatedEventArgs
    {
        private LinkVM linkVM;
        private GraphVM graphVM;

        public LinkViewCreatedEventArgs(GraphVM container, LinkVM newLinkVM)
        {
            graphVM = container;
            linkVM = newLinkVM;
        }

        public LinkVM NewLinkVM
        {
            get { return linkVM; }
        }

        public GraphVM ContainerGraphVM
        {
            get { return graphVM; }
        }
    }

    
    public class LinkViewEndedEventArgs : LinkViewEventArgs
    {
        public LinkViewEndedEventArgs(GraphVM graphVM)
            : base(graphVM)
        {

        }
    }

    public class LinkViewStartedEventArgs : LinkViewEventArgs
    {
        public LinkViewStartedEventArgs(GraphVM graphVM)
            : base(graphVM)
        {

        }
    }

    // ------------------------------------- NodeCreation ------------------------

    public class NodeCreatedEventArgs
    {
        /// <summary>
        /// Graph and node view models fixed at construction, exposed read-only.
        /// </summary>
        private GraphVM graphVM;
        private NodeVM nodeVM;

        public NodeCreatedEventArgs(GraphVM graphVM, NodeVM nodeVM)
        {
            this.graphVM = graphVM;
            this.nodeVM = nodeVM;
        }

        public GraphVM GraphVM { get { return graphVM; } }

        public NodeVM NodeVM { get { return nodeVM; } }
    }

    
    /// <summary>
    /// Asks for a node of a given type at a canvas position and size. The two constructors differ
    /// only in target: one fills TargetGraphVM and sets TargetGraph to null, the other does the
    /// reverse, so a handler checks which target is set. NodeText and NodeName are set by neither
    /// constructor and stay null until assigned.
    /// </summary>
    public class CreateNodeEventArgs
    {
        private NodeType nodeType;
        private GraphVM targetGraphVM;
        private Graph targetGraph;
        private double canvasLeft;
        private double canvasTop;
        private double width;
        private double height;
        private NodeCreationMode creationMode;
        private string nodeText;
        private string nodeName;

        public CreateNodeEventArgs(NodeType nodeType, GraphVM targetGraphVM,
            double canvasLeft, double canvasTop, double width, double height, NodeCreationMode creationMode)
        {
            this.nodeType = nodeType;
            this.targetGraphVM = targetGraphVM;
            this.canvasLeft = canvasLeft;
            this.canvasTop = canvasTop;
            this.width = width;
            this.height = height;
            this.creationMode = creationMode;
            targetGraph = null;
        }

        public CreateNodeEventArgs(NodeType nodeType, Graph targetGraph,
           double canvasLeft, double canvasTop, double width, double height, NodeCreationMode creationMode)
        {
            this.nodeType = nodeType;
            this.targetGraph = targetGraph;
            this.canvasLeft = canvasLeft;
            this.canvasTop = canvasTop;
            this.width = width;
            this.height = height;
            this.creationMode = creationMode;
            targetGraphVM = null;
        }

        public NodeType NodeType
        {
            get { return nodeType; }
        }

        public GraphVM TargetGraphVM
        {
            get { return targetGraphVM; }
        }

        public Graph TargetGraph
        {
            get { return targetGraph; }
        }

        public double CanvasLeft { get { return canvasLeft; } }

        public double CanvasTop { get { return canvasTop; } }

        public double Width { get { return width; } }

        public double Height { get { return height; } }

        public NodeCreationMode CreationMode { get { return creationMode; } }

        public string NodeText
        {
            get { return nodeText; }
            set { nodeText = value; }
        }

        public string NodeName
        {
            get { return nodeName; }
            set { nodeName = value; }
        }
    }

    /// <summary>
    /// Extends CreateNodeEventArgs with a rule set. It only has the GraphVM-target base
    /// constructor, so TargetGraph is always null on these args.
    /// </summary>
    public class NodeCreationFailedEventArgs : CreateNodeEventArgs
    {
        private Rules.RuleSet rules;

        public NodeCreationFailedEventArgs(NodeType nodeType, GraphVM targetGraph,
           double canvasLeft, double canvasTop, double width, double height, NodeCreationMode creationMode,
           Rules.RuleSet rules) : base(nodeType, targetGraph, canvasLeft, canvasTop, width, height, creationMode)
        {
            this.rules = rules;
        }

        /// <summary>
        /// Copies the seven constructor values from e, but takes only TargetGraphVM. If e was built
        /// with a Graph target, both targets end up null here. NodeText and NodeName are not copied
        /// from e, so they are null on the result.
        /// </summary>
        public NodeCreationFailedEventArgs(CreateNodeEventArgs e, Rules.RuleSet rules)
            : this(e.NodeType, e.TargetGraphVM, e.CanvasLeft, e.CanvasTop, e.Width, e.Height,
            e.CreationMode, rules)
        {

        }

        public Rules.RuleSet Rules { get { return rules; } }
    }

    /// <summary>
    /// Besides the new node and its container graph, records the flag the creator passes for views
    /// made during element registration.
    /// </summary>
    public class NodeViewCreatedEventArgs
    {
        private NodeVM nodeVM;
        private GraphVM graphVM;
        private bool createdDuringElementsRegistration;

        public NodeViewCreatedEventArgs(GraphVM container, NodeVM newNodeVM, bool duringElementsRegistration)
        {
            graphVM = container;
            nodeVM = newNodeVM;
            createdDuringElementsRegistration = duringElementsRegistration;
        }

        public NodeVM NewNodeVM
        {
            get { return nodeVM; }
        }

        public GraphVM ContainerGraphVM
        {
            get { return graphVM; }
        }

        public bool CreatedDuringElementsRegistration
        {
            get { return createdDuringElementsRegistration; }
        }
    }

    /// <summary>
    /// Graph is settable, like RefreshedGraph in GraphRefreshedEventArgs, so a handler can swap the
    /// graph these args refer to.
    /// </summary>
    public class RefreshGraphEventArgs
    {
        private Graph graph;

        public RefreshGraphEventArgs(Graph graphToRefresh)
        {
            graph = graphToRefresh;
        }

        public Graph Graph
        {
            get { return graph; }
            set { graph = value; }
        }
    }



    /// <summary>
    /// Stores the originating object as a property of the args.
    /// </summary>
    public class RegisterExternalElementsEventArgs
    {
        private object sender;

        public RegisterExternalElementsEventArgs(object sender)
        {
            this.sender = sender;
        }

        public object Sender { get { return sender; } }
    }

    /// <summary>
    /// Pairs a graph view with the resize details given at construction.
    /// </summary>
    public class ResizeFinishedEventArgs
    {
        private GraphView graphView;
        private ResizeInfo resizeInfo;

        public ResizeFinishedEventArgs(GraphView graphView, ResizeInfo resizeInfo)
        {
            this.graphView = graphView;
            this.resizeInfo = resizeInfo;
        }

        public GraphView GraphView
        {
            get { return graphView; }
        }

        public ResizeInfo ResizeInfo
        {
            get { return resizeInfo; }
        }
    }

    /// <summary>
    /// Identifies the node only by key. IsStartDrag holds the isStarting value passed in, true for
    /// the start of a drag.
    /// </summary>
    public class ResizeNodeEventArgs
    {
        private object elementKey;
        private bool isStartDrag;

        public ResizeNodeEventArgs(object elementKey, bool isStarting)
        {
            this.elementKey = elementKey;
            isStartDrag = isStarting;
        }

        public object ElementKey { get { return elementKey; } }

        public bool IsStartDrag { get { return isStartDrag; } }
    }
    
}
