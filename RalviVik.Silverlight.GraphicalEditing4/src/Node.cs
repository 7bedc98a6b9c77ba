using System.Windows.Media;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// A node of a graph: position and size in canvas coordinates (left, top, width, height), its
    /// texts and image, and the anchor indicator values its view shows. Each setter notifies under
    /// the property name, which NodeVM forwards.
    /// </summary>
    public class Node : GraphElement
    {
        private NodeType type;
        internal NodeVM nodeVM;

        private double left;
        private double top;
        private double width;
        private double height;
        private string text;
        private string name;
        private string description;
        private byte[] imageData;

        /// <summary>
        /// The Graph property is assumed to be set here, as for Link.
        /// </summary>
        public Node()
        {
            type = GetNodeType();
        }

        public Node(Graph container)
            : base(container)
        {
            type = GetNodeType();
        }

        /// <summary>
        /// The constructor Graph.AddNode calls; values are stored as given.
        /// </summary>
        public Node(Graph container, double canvasLeft, double canvasTop, double width, double height)
            : this(container)
        {
            this.left = canvasLeft;
            this.top = canvasTop;
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Virtual and called from constructors, so overrides run before the subclass constructor body.
        /// </summary>
        protected virtual NodeType GetNodeType()
        {
            return this.Graph.Model.Type.GetNodeType("Node");
        }

        public NodeType Type
        {
            get { return type; }
        }

        public NodeVM NodeVM
        {
            get { return nodeVM; }
        }

        public virtual double Left
        {
            get { return left; }
            set
            {
                if (left != value)
                {
                    left = value;
                    OnPropertyChanged("Left");
                }
            }
        }

        public virtual double Top
        {
            get { return top; }
            set
            {
                if (top != value)
                {
                    top = value;
                    OnPropertyChanged("Top");
                }
            }
        }

        public virtual double Width
        {
            get { return width; }
            set
            {
                if (width != value)
                {
                    width = value;
                    OnPropertyChanged("Width");
                }
            }
        }

        public virtual double Height
        {
            get { return height; }
            set
            {
                if (height != value)
                {
                    height = value;
                    OnPropertyChanged("Height");
                }
            }
        }

        public virtual double Right
        {
            get { return Left + Width; }
        }

        public virtual double Bottom
        {
            get { return Top + Height; }
        }

        /// <summary>
        /// Called after a change of Left or Width, so a subclass can store its right edge.
        /// </summary>
        public virtual void UpdateRight()
        {
        }

        /// <summary>
        /// Called after a change of Top or Height, so a subclass can store its bottom edge.
        /// </summary>
        public virtual void UpdateBottom()
        {
        }

        public virtual string Text
        {
            get { return text; }
            set
            {
                if (text != value)
                {
                    text = value;
                    OnPropertyChanged("Text");
                }
            }
        }

        /// <summary>Announces a change of Text, e.g. after the node's view model cleared it.</summary>
        public void RaiseTextPropertyChanged()
        {
            OnPropertyChanged("Text");
        }

        public virtual string Name
        {
            get { return name; }
            set
            {
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public virtual string Description
        {
            get { return description; }
            set
            {
                if (description != value)
                {
                    description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public virtual byte[] ImageData
        {
            get { return imageData; }
            set
            {
                imageData = value;
                OnPropertyChanged("ImageData");
            }
        }

        /// <summary>
        /// True while layout code changes this node, so NodeVM does not recompute its edges.
        /// </summary>
        public bool AutoLayoutInProgress { get; set; }

        /// <summary>
        /// Set on a child appended through AppendChild for the one layout that follows.
        /// </summary>
        public bool IsAppendedChild { get; set; }

        /// <summary>
        /// The composite node of a child node; null for any other node.
        /// </summary>
        public virtual Node Parent
        {
            get { return null; }
        }

        public virtual bool IsConnected
        {
            get { return false; }
        }

        public virtual bool CanAppendChild()
        {
            return false;
        }

        public virtual void AppendChild()
        {
        }

        public virtual SolidColorBrush StartAnchorIndicatorForeground
        {
            get { return null; }
        }

        public virtual SolidColorBrush StartAnchorIndicatorBackground
        {
            get { return null; }
        }

        public virtual string StartAnchorIndicatorTooltip
        {
            get { return null; }
        }

        public virtual string StartAnchorIndicatorNumber
        {
            get { return null; }
        }

        public virtual SolidColorBrush EndAnchorIndicatorForeground
        {
            get { return null; }
        }

        public virtual SolidColorBrush EndAnchorIndicatorBackground
        {
            get { return null; }
        }

        public virtual string EndAnchorIndicatorTooltip
        {
            get { return null; }
        }

        public virtual string EndAnchorIndicatorNumber
        {
            get { return null; }
        }
    }
}
