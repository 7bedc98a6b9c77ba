/*
 * Publishes a request to run the current tool, with the key of the element involved and the mouse
 * coordinates.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
    public class ExecuteCurrentToolEventArgs
    {
        public ExecuteCurrentToolEventArgs(object elementKey, double mouseX, double mouseY)
        {
            ElementKey = elementKey;
            MouseX = mouseX;
            MouseY = mouseY;
        }

        /// <summary>
        /// Typed as object, so subscribers must compare or cast it themselves.
        /// </summary>
        public object ElementKey { get; set; }
        public double MouseX { get; set; }
        public double MouseY { get; set; }
    }

    public class ExecuteCurrentToolEvent : CompositePresentationEvent<ExecuteCurrentToolEventArgs>
    {

    }
}
