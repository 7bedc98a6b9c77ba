/*
 * Wraps a Link model for the graph editor, pairing it with optional source and target node view
 * models and start and end points. The constructor ties model and view model both ways: it sets
 * the model's linkVM back-reference and subscribes to its PropertyChanged. As a result, IsEnabled
 * changes made on the model are re-raised to bindings, and the finalizer unsubscribes.
 */
using System.Windows;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class LinkVM : ElementVM
    {
        private Link link;
        private NodeVM source;
        private NodeVM target;
        private Point startPoint, endPoint;

        #region Constructors, destructor, event handlers

        public LinkVM(Link link, GraphVM container)
            : base(container)
        {
            this.link = link;
            // Each new LinkVM built over the same Link, including one made by Clone, overwrites
            // this back-reference.
            link.linkVM = this;
            this.AttachEventHandlers();
        }

        public LinkVM(Link link, GraphVM container, NodeVM source, NodeVM target)
            : this(link, container)
        {
            this.source = source;
            this.target = target;
        }

        ~LinkVM()
        {
            this.DetachEventHandlers();
        }

        private void AttachEventHandlers()
        {
            if (link != null)
                link.PropertyChanged += new PropertyChangedEventHandler(link_PropertyChanged);
        }

        private void DetachEventHandlers()
        {
            if (link != null)
                link.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(link_PropertyChanged);
        }

        /// <summary>
        /// Only IsEnabled is forwarded; every other model property name is ignored.
        /// </summary>
        void link_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "IsEnabled":
                    RaisePropertyChanged("IsEnabled");
                    break;
                default:
                    break;
            }
        }
        #endregion


        #region Properties

        public bool IsEnabled
        {
            get
            {
                return this.Link.IsEnabled;
            }
            set
            {
                // Writes through to the model and notifies only when the value actually changes.
                if (this.Link.IsEnabled != value)
                {
                    this.Link.IsEnabled = value;
                    this.RaisePropertyChanged("IsEnabled");
                }
            }
        }

        /// <summary>
        /// Replacing the model here does not move the event subscription, which stays on the Link
        /// given to the constructor.
        /// </summary>
        public Link Link
        {
            set { link = value; }
            get { return link; }
        }

        public NodeVM Source
        {
            get { return source; }
            set { source = value; }
        }

        public NodeVM Target
        {
            get { return target; }
            set { target = value; }
        }

        /// <summary>
        /// Setting StartPoint raises no notification; callers call RaiseStartPointChanged
        /// afterwards to refresh bindings.
        /// </summary>
        public Point StartPoint
        {
            get { return startPoint; }
            set { startPoint = value; }
        }

        internal void RaiseStartPointChanged()
        {
            RaisePropertyChanged("StartPoint");
        }


        public Point EndPoint
        {
            get { return endPoint; }
            set { endPoint = value; }
        }

        /// <summary>
        /// Null when no Link is attached, otherwise the model's key.
        /// </summary>
        public override object Key
        {
            get
            {
                object key = null;
                if (link != null)
                    key = link.Key;
                return key;
            }
        }
        #endregion

        /// <summary>
        /// The copy shares the Link and graph but not source, target or points.
        /// </summary>
        public override ElementVM Clone()
        {
            LinkVM linkVM = new LinkVM(this.Link, this.GraphVM);
            linkVM.GraphVM = this.GraphVM;
            return linkVM;
        }
    }
}
