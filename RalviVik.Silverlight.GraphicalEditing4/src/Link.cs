/*
 * Models a link from a source node to a target node, together with its link type and view model.
 * Each constructor resolves the type through the virtual GetLinkType. The three-argument
 * constructor, which Graph.AddLink creates through reflection, chains to the container constructor
 * so the type is set before the endpoints are stored.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class Link : GraphElement
    {
        private LinkType type;
        /// <summary>
        /// Internal, so code in this assembly can attach the view model while outside callers only
        /// read it through LinkVM.
        /// </summary>
        internal LinkVM linkVM;

        private Node sourceNode;
        private Node targetNode;

        public Link()
        {
            type = GetLinkType();
        }
        
        public Link(Graph container)
            :base(container)
        {
            this.type = GetLinkType();
        }

        public Link(Graph container, Node source, Node target)
            :this(container)
        {
            this.sourceNode = source;
            this.targetNode = target;
        }

        protected virtual LinkType GetLinkType()
        {
            // Looks up the type by the key "Link" in the model type of the owning graph; a
            // subclass can override this to use its own type.
            return this.Graph.Model.Type.GetLinkType("Link");
        }
        public LinkType Type
        {
            get
            {
                return this.type;
            }
        }

        public LinkVM LinkVM
        {
            get
            {
                return linkVM;
            }
        }

        public Node SourceNode
        {
            get
            {
                return sourceNode;
            }
        }

        public Node TargetNode
        {
            get
            {
                return targetNode;
            }
        }
    }
}
