using System.Windows;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
        /// This class represents a ViewModel for a ToolButton for the Link element
    /// </summary>
    public class LinkToolButtonVM : ElementToolButtonVM
    {
        /// <summary>
        /// Icon and element type key are read from the tool definition once, here, so the button
        /// keeps the values the definition had at construction.
        /// </summary>
        public LinkToolButtonVM(EditorToolsVM container, LinkToolDefinition toolDef)
        {
            EditorToolsVM = container;
            Definition = toolDef;

            IconSource = toolDef.IconSource;
            ElementTypeKey = toolDef.ElementTypeKey;
        }
    }
}
