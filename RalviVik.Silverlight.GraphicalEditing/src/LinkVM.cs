/*
 * Holds the view-model state of one graph link: a type fixed at construction, source and target
 * nodes, an optional wrapped object and two free points. The constructors chain, each adding
 * fields to the previous one. Key has no field of its own and reads and writes through the wrapped
 * object as a Link. LinkVMList gives an observable collection of these links.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Describes ViewModel of the link
    /// </summary>
    public class LinkVM : ElementVM
    {
        #region Private members

        /// <summary>
        /// Set only by the constructor and exposed without a setter, so a link keeps its type for
        /// its whole life.
        /// </summary>
        private LinkType   linkType;
        private NodeVM     source;
        private NodeVM     target;
        /// <summary>
        /// Backing store for Key; while it is null the link has no key.
        /// </summary>
        private object     wrappedLink;

        #region Markat points

        /// <summary>
        /// These points are plain fields with no tie to Source or Target, and nothing here
        /// recalculates them when those nodes change.
        /// </summary>
        private Point startPoint;
        private Point endPoint;

        #endregion Markat points

        #endregion Private members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LinkVM"/> class.
        /// </summary>
        /// <param name="type">The type of the link.</param>
        public LinkVM(LinkType type)
        {
            linkType = type;
        }

        public LinkVM(LinkType type, GraphVM graph)
            : this(type)
        {
            Graph = graph;
        }

        /// <summary>
        /// The fullest constructor runs type, then graph, then nodes, then wrapped object, each
        /// step through the shorter overload.
        /// </summary>
        public LinkVM(LinkType type, GraphVM graph, NodeVM source, NodeVM target) : this(type, graph)
        {
            this.source     = source;
            this.target     = target;
        }

        public LinkVM(LinkType type, GraphVM graph, NodeVM source, NodeVM target, object wrappedObject)
            : this(type, graph, source, target)
        {
            this.wrappedLink = wrappedObject;
        }

        #endregion Constructors

        #region Public properties

        public object WrappedLink
        {
            get { return wrappedLink; }
            set { wrappedLink = value; }
        }

        public LinkType LinkType
        {
            get { return linkType; }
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

        #region Markat points

        public Point StartPoint
        {
            get { return startPoint; }
            set { startPoint = value; }
        }

        public Point EndPoint
        {
            get { return endPoint; }
            set { endPoint = value; }
        }

        #endregion Markat points

        #endregion Public properties

        #region ElementVM_overriden_members

        /// <summary>
        /// Key is read from and written to the wrapped object cast as RalviVik.Graphical.Link, so
        /// the link view model holds no key of its own.
        /// </summary>
        public override object Key
        {
            get
            {
                // Empty string is returned while no object is wrapped.
                string key = string.Empty;
                if (wrappedLink != null)
                {
                    key = (wrappedLink as Link).Key;
                }
                return key;
            }
            set
            {
                // Without a wrapped object the assignment is dropped, so a key set before
                // WrappedLink is lost; a value that is not a string is stored as null.
                if (wrappedLink != null)
                {
                    (wrappedLink as Link).Key = value as string;
                }
            }
        }

        public override ElementVM Clone()
        {
            // Only type and graph are copied; nodes, wrapped object and points are not, so the
            // clone's Key reads as empty.
            return new LinkVM(this.linkType) { Graph = this.Graph };
        }

        #endregion ElementVM_overriden_members
    }

    /// <summary>
    /// List of LinkVM objects.
    /// </summary>
    public class LinkVMList : ObservableCollection<LinkVM>
    {
    }
}
