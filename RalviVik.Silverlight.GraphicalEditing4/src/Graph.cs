/*
 * Holds the nodes and links of one graph in a model, and turns attempted node positions and sizes
 * into values that stay inside the graph's canvas. The constructor stores the model, resolves the
 * graph type through the virtual GetGraphType, and creates empty collections. It then registers
 * with the MvvmLight messenger for node layout messages, and the finalizer unregisters. Subclasses
 * supply content by overriding the protected Get* factories, which BuildElements,
 * BuildExternalNodes and BuildExternalLinks call to replace the current collections. The Min, Max
 * and CalculateEffective methods read the canvas size from the assigned GraphVM and the per-node
 * offset from GetAnchorPoint, so GraphVM must be set before any of them runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using RalviVik.WAFServices.DataContracts.Common;
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class Graph
    {
        private Model model;
        private GraphVM graphVM;
        /// <summary>
        /// Observable so that bindings see additions and removals. AddNode and DeleteNode change it
        /// in place, while BuildElements swaps in a whole new collection.
        /// </summary>
        private ObservableCollection<Node> nodes = null;
        private List<Link> links = null;
        private List<GraphElement> elements;
        private GraphType type;
        private List<Node> externalNodes = null;
        private List<Link> externalLinks = null;

        public Graph(Model model)
        {
            this.model = model;
            // Runs after the model field is set because the base GetGraphType reads Model.Type. An
            // override of GetGraphType runs before any derived constructor body.
            this.type = GetGraphType();

            this.nodes = new ObservableCollection<Node>();
            this.links = new List<Link>();

            this.elements = new List<GraphElement>();

            this.externalNodes = new List<Node>();
            this.externalLinks = new List<Link>();
            // Registers this instance as a recipient, so OnNodeLayoutChanged gets each
            // NodeLayoutChangedEventArgs sent through Messenger.Default until DetachEventHandlers
            // runs.
            AttachEventHandlers();
        }

        ~Graph()
        {
            // Undoes the constructor's messenger registration when the garbage collector finalizes
            // this instance.
            DetachEventHandlers();
        }

        protected virtual void AttachEventHandlers()
        {
            Messenger.Default.Register<NodeLayoutChangedEventArgs>(this, OnNodeLayoutChanged);
        }
        protected virtual void DetachEventHandlers()
        {
            Messenger.Default.Unregister<NodeLayoutChangedEventArgs>(this, OnNodeLayoutChanged);
        }
        public virtual void OnNodeViewCreated(NodeViewCreatedEventArgs e)
        {
        }
        /// <summary>
        /// The base handler does nothing; subclasses override it to react to layout messages.
        /// </summary>
        protected virtual void OnNodeLayoutChanged(NodeLayoutChangedEventArgs e)
        {
        }
        public virtual void EnableAllToolButtons()
        {
            // Reaches the tools through GraphVM, so GraphVM must be assigned before this is
            // called.
            this.GraphVM.ModelVM.Tools.EnableAllToolButtons();
        }
        public virtual void OnSelectedElementChanged(ElementVM oldSelectedElement, ElementVM newSelectedElement, SelectionState newSelectionState)
        { 
        }
        public virtual void OnSelectionCleared(ElementVM oldSelectedElement)
        { 
        }
        public virtual void RefreshElements(GraphVM graphVM)
        { 
        }
        public int Index
        {
            // The position is whatever the owning model reports for this instance.
            get { return this.Model.GetGraphIndex(this); }
        }
        public double GetMinTopPx(Node node)
        {
            double ret = 0;
            Area anchorPoint = GetAnchorPoint(node);
            // The lowest allowed top is the negated anchor height, so with the default zero anchor
            // a node can't rise above the canvas edge.
            ret = 0 - (anchorPoint.Height);
            return ret;
        }
        public double GetMaxTopPx(Node node)
        {
            Area anchorPoint = GetAnchorPoint(node);
            Point viSize = GetGraphSize();
            double graphHeight = viSize.Y;

            // Example: canvas height 600, node height 100 and anchor height 0 give 500, which puts
            // the node's bottom on the canvas bottom.
            return graphHeight - node.Height - anchorPoint.Height;
        }
        public double CalculateEffectiveTopPx(Node node, double attemptedTopPx)
        {
            double ret = attemptedTopPx;

            Area anchorPoint = GetAnchorPoint(node);
            Point viSize = GetGraphSize();
            // Computes the same range as GetMinTopPx and GetMaxTopPx inline. The max check runs
            // second, so when the node is taller than the canvas the result is max. For example,
            // canvas 50, node 100 and anchor 0 give min 0 and max -50, and an attempt of 10 yields
            // -50.
            double min = 0 - anchorPoint.Height;
            double max = viSize.Y - node.Height - anchorPoint.Height;
            if (attemptedTopPx < min)
            {
                ret = min;
            }
            if (attemptedTopPx > max)
            {
                ret = max;
            }
            return ret;
        }
        public double GetMinLeftPx(Node node)
        {
            double ret = 0;

            Area anchorPoint = GetAnchorPoint(node);

            ret = 0 - anchorPoint.Width;

            return ret;
        }
        public double GetMaxLeftPx(Node node)
        {
            double graphWidth = GetGraphSize().X;

            Area anchorPoint = GetAnchorPoint(node);

            return graphWidth - node.Width - anchorPoint.Width;
        }
        public double CalculateEffectiveLeftPx(Node node, double attemptedLeftPx)
        {
            double ret = attemptedLeftPx;
            // Clamps on the horizontal axis the way CalculateEffectiveTopPx does on the vertical.
            // For example, with canvas width 800, node width 200 and a zero anchor, an attempt of
            // -30 becomes 0 and an attempt of 700 becomes 600.
            double min = GetMinLeftPx(node);
            double max = GetMaxLeftPx(node);
            if (attemptedLeftPx < min)
            {
                ret = min;
            }
            if (attemptedLeftPx > max)
            {
                ret = max;
            }
            return ret;
        }
        public double GetMinWidthPx(Node node)
        {
            // Comes from the node type definition alone and does not depend on the canvas.
            return node.Type.NodeTypeDefinition.MinWidth;
        }
        public double GetMaxWidthPx(Node node)
        {
            double ret = 0;

            // A column can grow only by the room its parent table still has. With table max 500,
            // table width 300 and column width 100, the column's max is 100 + 200 = 300. The
            // recursive call computes the table's own bound first.
            if (node.NodeVM is ColumnNodeVM)
            {
                ColumnNodeVM colNodeVM = node.NodeVM as ColumnNodeVM;
                TableNodeVM tableNodeVM = colNodeVM.Parent as TableNodeVM;
                double tableMaxWidth = GetMaxWidthPx(tableNodeVM.Node);
                double tableWidth = tableNodeVM.Width;
                double widthDiff = tableMaxWidth - tableWidth;
                ret = colNodeVM.Width + widthDiff;
            }
            else
            {
                Area anchorPoint = GetAnchorPoint(node);
                double anchorWidth = anchorPoint.Width;

                Point viSize = GetGraphSize();
                double graphWidth = viSize.X;

                // This bound depends on the node's current Left, so the width stops at the
                // canvas's right edge. For example, canvas 800, Left 150 and a zero anchor give
                // 650.
                ret = graphWidth - (anchorWidth + node.Left);
            }

            return ret;
        }

        /// <summary>
        /// Returns X as the width and Y as the height, recomputed by the view model on each call.
        /// Every bound method plus WidthPx and HeightPx go through here, so overriding it changes
        /// all clamping.
        /// </summary>
        public virtual Point GetGraphSize()
        {
            return this.GraphVM.CalculateRequiredCanvasSize();
        }

        public double CalculateEffectiveWidthPx(Node node, double attemptedWidthPx)
        {
            double ret = attemptedWidthPx;

            // If max falls below min, max wins because it is checked last.
            double min = GetMinWidthPx(node);
            double max = GetMaxWidthPx(node);

            if ( attemptedWidthPx < min)
            {
                ret = min;
            }
            if ( attemptedWidthPx > max )
            {
                ret = max;
            }

            return ret;
        }

        public double WidthPx
        {
            get {
                // Recomputed on each read rather than cached.
                return this.GetGraphSize().X;
            }
        }

        public double HeightPx
        {
            get
            {
                return this.GetGraphSize().Y;
            }
        }

        public double GetMinHeightPx(Node node)
        {
            return node.Type.NodeTypeDefinition.MinHeight;
        }
        public double GetMaxHeightPx(Node node)
        {
            Area anchorPoint = GetAnchorPoint(node);
            double anchorHeight = anchorPoint.Height;

            double graphHeight = GetGraphSize().Y;

            // The height is limited by the node's current Top. For example, canvas 600 and Top 450
            // with a zero anchor give 150.
            return graphHeight - (anchorHeight + node.Top);
        }

        public double CalculateEffectiveHeightPx(Node node, double attemptedHeightPx)
        {
            double ret = attemptedHeightPx;
            double min = GetMinHeightPx(node);
            double max = GetMaxHeightPx(node);
            if (attemptedHeightPx < min)
            {
                ret = min;
            }
            if (attemptedHeightPx > max)
            {
                ret = max;
            }
            return ret;
        }
        protected virtual GraphType GetGraphType()
        {
            return this.Model.Type.GetGraphType("Graph");
        }
        public virtual Node GetNodeForAutoSelection()
        { 
            // Returns the first enabled node in collection order, or null when Nodes is empty or
            // no node is enabled.
            Node ret = null;

            for (int i = 0; i < this.Nodes.Count; i++)
            {
                if (this.Nodes[i].IsEnabled)
                {
                    ret = this.Nodes[i];
                    break;
                }
            }

            return ret;
        }
        public virtual Area GetAnchorPoint(Node node)
        {
            // The base anchor is a zero pixel area, which leaves all bounds at the plain canvas
            // edges. A nonzero anchor lowers each min bound and each max bound by the anchor size.
            return new Area() { Height = 0, Width = 0, Unit = LengthUnit.Pixel };
        }
        protected virtual ObservableCollection<Node> GetNodes()
        {
            // The base factories return empty collections; the Build methods assign whatever these
            // return.
            return new ObservableCollection<Node>();
        }
        protected virtual List<Link> GetLinks()
        {
            return new List<Link>();
        }
        protected virtual List<Node> GetExternalNodes()
        {
            return new List<Node>();
        }
        protected virtual List<Link> GetExternalLinks()
        {
            return new List<Link>();
        }
        public virtual void AddNode(NodeType nodeType, double canvasLeft, double canvasTop, double width, double height, 
                                    string nodeText, string nodeName, NodeCreationMode creationMode, Node parentNode)
        {
            Node newNode = null;

            // Creates the node from the runtime type in the node type definition. That type needs
            // a public constructor taking (Graph, double, double, double, double) in this order,
            // or Activator throws. An object that isn't a Node gives null, and nothing is added.
            Node node = Activator.CreateInstance(nodeType.NodeTypeDefinition.ModelRuntimeType,
                                             new object[] { this, 
                                                canvasLeft, 
                                                canvasTop,
                                                width,
                                                height
                                             }
                                         ) as Node;
            if (node != null)
            {
                node.Text = nodeText;
                newNode = node;

                this.Nodes.Add(newNode);
            }
        }
        public virtual Link AddLink(LinkType linkType, Node sourceNode, Node targetNode)
        {
            Link newLink = null;

            // Uses the same reflection pattern with a (Graph, Node, Node) constructor, which Link
            // provides. Returns the added link, or null when the instance isn't a Link.
            Link link = Activator.CreateInstance(linkType.LinkTypeDefinition.ModelRuntimeType,
                                             new object[] 
                                             { 
                                                 this, 
                                                 sourceNode,
                                                 targetNode,
                                             }
                                         ) as Link;
            if (link != null)
            {
                newLink = link;
                this.Links.Add(newLink);
            }
            return newLink;
        }
        public virtual bool DeleteNode(Node node)
        {
            bool success = false;
            // Returns false and changes nothing when the node isn't in Nodes. Remove takes out
            // only the first matching entry.
            if (this.Nodes.Contains(node))
            {
                this.Nodes.Remove(node);
                success = true;
            }
            return success;
            
        }
        public virtual bool DeleteLink(Link link)
        {
            bool success = false;
            if (this.Links.Contains(link))
            {
                this.Links.Remove(link);
                success = true;
            }
            return success;
        }
        public void BuildElements()
        {
            // Replaces rather than merges. The previous Nodes and Links collections are dropped,
            // so anything bound to the old Nodes instance stops seeing changes.
            nodes = GetNodes();
            links = GetLinks();
        }
        internal void BuildExternalNodes()
        {
            this.externalNodes = GetExternalNodes();
        }
        internal void BuildExternalLinks()
        {
            this.externalLinks = GetExternalLinks();
        }
        /// <summary>
        /// Null until assigned from outside. GetGraphSize, and through it all bound methods, needs
        /// it, as does EnableAllToolButtons.
        /// </summary>
        public GraphVM GraphVM
        {
            get { return this.graphVM; }
            set { this.graphVM = value; }
        }
        public RalviVik.Silverlight.GraphicalEditing4.Model Model
        {
            get { return this.model; }
        }
        public GraphType Type
        {
            get { return this.type; }
        }
        public ObservableCollection<Node> Nodes
        {
            get
            {
                return nodes;
            }
            protected set
            {
                nodes = value;
            }
        }
        public List<Link> Links
        {
            get
            {
                return links;
            }
            protected set
            {
                links = value;
            }
        }
        public List<GraphElement> Elements
        {
            get
            {
                return elements;
            }
        }
        public List<Node> ExternalNodes
        {
            get
            {
                return externalNodes;
            }
            protected set
            {
                externalNodes = value;
            }
        }
        public List<Link> ExternalLinks
        {
            get
            {
                return externalLinks;
            }
            protected set
            {
                externalLinks = value;
            }
        }
    }
}
