/*
 * Reports a node's layout change as a before-and-after snapshot of its left, top, width and
 * height, published through a Prism event. All values are fixed at construction and exposed
 * read-only, so subscribers can compare old with new to tell a move from a resize.
 */
using System;
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
    public class NodeLayoutChangedEventArgs
    {
        private NodeVM nodeVM;

        private double oldLeft;
        private double oldTop;
        private double oldWidth;
        private double oldHeight;
        private double newLeft;
        private double newTop;
        private double newWidth;
        private double newHeight;

        /// <summary>
        /// Old values come first, then new ones, each in the order left, top, width, height, and
        /// swapping the groups would reverse the reported change. For example, a 100 by 50 node
        /// moved from (10, 20) to (30, 20) is passed as 10, 20, 100, 50, 30, 20, 100, 50.
        /// </summary>
        public NodeLayoutChangedEventArgs(NodeVM nodeVM,
                                            double oldLeft, double oldTop, double oldWidth, double oldHeight,
                                            double newLeft, double newTop, double newWidth, double newHeight)
        {
            this.nodeVM = nodeVM;

            this.oldLeft = oldLeft;
            this.oldTop = oldTop;
            this.oldWidth = oldWidth;
            this.oldHeight = oldHeight;

            this.newLeft = newLeft;
            this.newTop = newTop;
            this.newWidth = newWidth;
            this.newHeight = newHeight;
        }

        public NodeVM NodeVM
        {
            get
            {
                return this.nodeVM;
            }
        }

        public Type NodeType
        {
            get
            {
                // Needs a non-null nodeVM, because the type is read through the view model's node
                // type definition on every call instead of being stored.
                return this.NodeVM.NodeType.TypeDefinition.ModelRuntimeType;
            }
        }

        public double OldLeft
        {
            get { return oldLeft; }
        }

        public double OldTop
        {
            get { return oldTop; }
        }

        public double OldWidth
        {
            get { return oldWidth; }
        }

        public double OldHeight
        {
            get { return oldHeight; }
        }

        public double NewLeft
        {
            get { return newLeft; }
        }

        public double NewTop
        {
            get { return newTop; }
        }

        public double NewWidth
        {
            get { return newWidth; }
        }

        public double NewHeight
        {
            get { return newHeight; }
        }
    }

    public class NodeLayoutChangedEvent : CompositePresentationEvent<NodeLayoutChangedEventArgs>
    {

    }
}
