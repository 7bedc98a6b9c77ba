/*
 * Asks subscribers to switch the current tool, optionally naming an element type key to go with
 * it.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
    public class SetCurrentToolEventArgs
    {
        private ToolType toolType;
        private string elementTypeKey;

        /// <summary>
        /// Leaves ToolType at the enum's default value until it is set.
        /// </summary>
        public SetCurrentToolEventArgs()
        {
        }

        public SetCurrentToolEventArgs(ToolType toolType)
        {
            this.toolType = toolType;
            // Set to null explicitly for tools given without an element type; the two-argument
            // constructor runs this first and then overwrites it.
            elementTypeKey = null;
        }

        public SetCurrentToolEventArgs(ToolType toolType, string elementTypeKey)
            : this(toolType)
        {
            this.elementTypeKey = elementTypeKey;
        }

        public ToolType ToolType
        {
            get { return toolType; }
            set { toolType = value; }
        }

        public string ElementTypeKey
        {
            get { return elementTypeKey; }
            set { elementTypeKey = value; }
        }
    }

    public class SetCurrentToolEvent : CompositePresentationEvent<SetCurrentToolEventArgs>
    {

    }
}
