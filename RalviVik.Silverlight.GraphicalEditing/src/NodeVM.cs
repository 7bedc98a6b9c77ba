using System;
using System.Collections.Generic;
using System.Linq;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Wraps an arbitrary model object for a graph editor view. Position, size and key are
    /// forwarded to the wrapped object as a Node; with no wrapped object they read as zero or an
    /// empty key and writes are dropped.
    /// </summary>
    public class NodeVM : ElementVM
    {
        #region Instance variables

        private NodeType nodeType;
        private Object wrappedNode;
        private bool isConnecting = false;

        #endregion
        #region Construction

        /// <summary>
        /// Graph stays unset here, so ConnectionState and the link queries need Graph assigned
        /// before they are used.
        /// </summary>
        public NodeVM(NodeType type)
            : base()
        {
            nodeType = type;
        }

        public NodeVM(NodeType type, GraphVM graph)
            : this(type)
        {
            this.Graph = graph;
        }
        public NodeVM(NodeType type, GraphVM graph, Object wrappedObject)
            : this(type, graph)
        {
            wrappedNode = wrappedObject;
        }

        #endregion
        #region Public methods

        public NodeType NodeType
        {
            get { return nodeType; }
        }

        /// <summary>
        /// The copy keeps the node type and graph but has no wrapped node, so its position, size
        /// and key read as defaults until one is set.
        /// </summary>
        public override ElementVM Clone()
        {
            return new NodeVM(nodeType) { Graph = this.Graph };
        }

        public object WrappedNode 
        {
            get { return wrappedNode; }
            set 
            {
                wrappedNode = value;
                OnPropertyChanged("WrappedNode");
            }
        }

        /// <summary>
        /// Computed on every read from the graph's link lists; a node that is connecting reports
        /// Connecting even when links already exist.
        /// </summary>
        public ConnectionState ConnectionState
        {
            get
            {
                if (IsConnecting)
                {
                    return Silverlight.GraphicalEditing.ConnectionState.Connecting;
                }
                else
                {
                    // Both lists are built in full just to test for emptiness; the graph must be
                    // set, or this dereferences null.
                    List<LinkVM> outgoingLinks = Graph.GetOutgoingLinks(this);
                    List<LinkVM> incomingLinks = Graph.GetIncomingLinks(this);
                    if (outgoingLinks.Count > 0 || incomingLinks.Count > 0)
                    {
                        return Silverlight.GraphicalEditing.ConnectionState.Connected;
                    }
                    else
                    {
                        return Silverlight.GraphicalEditing.ConnectionState.Unconnected;
                    }
                }
            }
        }

        /// <summary>
        /// Only a real change raises ConnectionState, so setting the same value twice causes no
        /// extra refresh.
        /// </summary>
        public bool IsConnecting
        {
            get { return isConnecting; }
            set 
            {
                if (value != isConnecting) 
                {
                    isConnecting = value;
                    RaisePropertyChanged("ConnectionState");
                }
            }
        }

        /// <summary>
        /// Lets graph code refresh bindings after links are added or removed, since ConnectionState
        /// has no stored field to notice the change.
        /// </summary>
        internal void RaiseConnectionStateChanged()
        {
            RaisePropertyChanged("ConnectionState");
        }

        /// <summary>
        /// This is a convenience for GraphView classes in case coordinate processing is needed, such as
        /// removing positional offsets for the Left property of the WrappedNode while adding them the CanvasLeft property
        /// of the canvas on which the view shown for this node is rendered
        /// </summary>
        public virtual double CanvasLeft 
        {
            get 
            {
                double canvasLeft = 0;
                if (wrappedNode != null)
                {
                    // The offset is added on read and subtracted on write, so the stored Left
                    // stays free of the offset. For example, Left 100 with PositionOffsetX 10
                    // gives CanvasLeft 110, and setting 110 stores 100 again.
                    canvasLeft = (wrappedNode as Node).Left + this.NodeType.TypeDefinition.PositionOffsetX;
                }
                return canvasLeft;
            }
            set 
            {
                // The cast with "as" gives null when the wrapped object is not a Node, and the
                // member access that follows then throws.
                if (wrappedNode != null)
                {
                    (wrappedNode as Node).Left = value - this.NodeType.TypeDefinition.PositionOffsetX;
                }
            }
        }
        /// <summary>
        /// This is a convenience for GraphView classes in case coordinate processing is needed, such as
        /// removing positional offsets for the Top property of the WrappedNode while adding them the CanvasTop property
        /// of the canvas on which the view shown for this node is rendered
        /// </summary>
        public virtual double CanvasTop 
        {
            get 
            {
                double canvasTop = 0;
                if (wrappedNode != null)
                {
                    // Same scheme as CanvasLeft, using PositionOffsetY: stored Top = CanvasTop -
                    // PositionOffsetY.
                    canvasTop = (wrappedNode as Node).Top + this.NodeType.TypeDefinition.PositionOffsetY;
                }
                return canvasTop;
            }
            set 
            {
                if (wrappedNode != null)
                {
                    (wrappedNode as Node).Top = value - this.NodeType.TypeDefinition.PositionOffsetY;
                }
            }
        }

        public virtual double Width
        {
            get
            {
                double width = 0;
                if (wrappedNode != null)
                {
                    width = (wrappedNode as Node).Width;
                }
                return width;
            }
            set
            {
                if (wrappedNode != null)
                {
                    (wrappedNode as Node).Width = value;
                }
            }
        }

        public virtual double Height
        {
            get
            {
                double height = 0;
                if (wrappedNode != null)
                {
                    height = (wrappedNode as Node).Height;
                }
                return height;
            }
            set
            {
                if (wrappedNode != null)
                {
                    (wrappedNode as Node).Height = value;
                }
            }
        }

        public override object Key
        {
            get
            {
                // With no wrapped node the key is an empty string, so several unwrapped nodes
                // share the same key.
                string key = String.Empty;
                if (wrappedNode != null)
                {
                    key = (wrappedNode as Node).Key;
                }
                return key;
            }
            set
            {
                // A non-string value becomes null through the "as" cast and is stored as a null
                // key.
                if (wrappedNode != null)
                {
                    (wrappedNode as Node).Key = value as string;
                }
            }
        }

        /// <summary>
        /// Gets a list of all links of any type originating from the current node, i.e., links
        /// in which the current node is the source. May return links of disabled types.
        /// </summary>
        /// <returns></returns>
        public List<LinkVM> GetOutgoingLinks()
        {
            return Graph.GetOutgoingLinks(this);
        }

        /// <summary>
        /// Gets a list of links of a certain type that originate from the current
        /// node, i.e., links in which the current node is the source. The type must match
        /// exactly, so that subtypes of the specified linkType are not taken into account.
        /// May return links of disabled types.
        /// </summary>
        /// <param name="linkType"></param>
        /// <returns></returns>
        public List<LinkVM> GetOutgoingLinksOfType(LinkType linkType)
        {
            return Graph.GetOutgoingLinksOfType(this, linkType);
        }

        /// <summary>
        /// Gets a list of all links of any type arriving at the current node, i.e., links
        /// in which the current node is the target. May return links of disabled types.
        /// </summary>
        /// <returns></returns>
        public List<LinkVM> GetIncomingLinks()
        {
            return Graph.GetIncomingLinks(this);
        }

        /// <summary>
        /// Gets a list of links of a certain type that arrive at the current node, i.e.,
        /// links in which the current node is the target. The type must match
        /// exactly, so that subtypes of the specified linkType are not taken into account.
        /// May return links of disabled types.
        /// </summary>
        /// <param name="linkType"></param>
        /// <returns></returns>
        public List<LinkVM> GetIncomingLinksOfType(LinkType linkType)
        {
            return Graph.GetIncomingLinksOfType(this, linkType);
        }
        #endregion
    }

}
