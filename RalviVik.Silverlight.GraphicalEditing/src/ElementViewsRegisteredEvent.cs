/*
 * Declares a Prism event whose arguments carry no data, so the act of publishing it is the whole
 * signal.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
    public class ElementViewsRegisteredEventArgs
    {
        public ElementViewsRegisteredEventArgs()
        {

        }
    }

    public class ElementViewsRegisteredEvent : CompositePresentationEvent<ElementViewsRegisteredEventArgs>
    {

    }
}
