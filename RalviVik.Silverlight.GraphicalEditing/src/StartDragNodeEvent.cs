using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// StartDragNodeEvent that is sent when one or more nodes started dragging.
    /// </summary>
    public class StartDragNodeEvent : CompositePresentationEvent<DragNodeEventArgs>
    {

    }
}
