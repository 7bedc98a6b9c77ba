/*
 * Carries a request to link two node view models with a given link type through a Prism event, so
 * the publisher needs no reference to its subscribers.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
    public class CreateLinkEventArgs
    {
        private NodeVM source;
        private NodeVM target;
        private LinkType linkType;

        /// <summary>
        /// Parameter names differ from field names: sourceNodeVM goes to source and targetNodeVM to
        /// target, with no null checks.
        /// </summary>
        public CreateLinkEventArgs(NodeVM sourceNodeVM, NodeVM targetNodeVM, LinkType linkType)
        {
            this.source = sourceNodeVM;
            this.target = targetNodeVM;
            this.linkType = linkType;
        }

        public NodeVM SourceNodeVM
        {
            get { return source; }
            set { source = value; }
        }

        public NodeVM TargetNodeVM
        {
            get { return target; }
            set { target = value; }
        }

        public LinkType LinkType
        {
            get { return linkType; }
            set { linkType = value; }
        }
    }

    public class CreateLinkEvent : CompositePresentationEvent<CreateLinkEventArgs>
    {

    }
}
