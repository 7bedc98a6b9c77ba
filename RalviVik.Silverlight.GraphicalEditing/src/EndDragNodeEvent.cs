using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// DragNodeEventArgs represents a parameter for the StartDragNodeEvent and EndDragNodeEvent.
    /// </summary>
    public class DragNodeEventArgs
    {
        /// <summary>
        /// Typed as object, so subscribers must know which key type the publisher uses.
        /// </summary>
        private object elementKey;

        /// <summary>
        /// The key is fixed at construction; the same payload type serves both start and end of a
        /// drag.
        /// </summary>
        public DragNodeEventArgs(object elementKey)
        {
            this.elementKey = elementKey;
        }

        public object ElementKey
        {
            get { return elementKey; }
        }
    }

    /// <summary>
    /// EndDragNodeEvent that is sent when one or more nodes stopped dragging.
    /// </summary>
    public class EndDragNodeEvent : CompositePresentationEvent<DragNodeEventArgs>
    {

    }
}
