/*
 * Declares the Prism event that publishes CreateNodeEventArgs to its subscribers.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
    public class CreateNodeEvent : CompositePresentationEvent<CreateNodeEventArgs>
    {

    }
}
