

/*
 * Creates a toolbar button view model for a link tool by copying its container, definition, icon
 * and element type key.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class LinkToolButtonVM : ElementToolButtonVM 
    {
        public LinkToolButtonVM(EditorToolsVM container, LinkToolDefinition toolDef)
        {
            this.EditorToolsVM = container;
            this.Definition = toolDef;
            IconSource = toolDef.IconSource;
            this.ElementTypeKey = toolDef.ElementTypeKey;
        }
    }
}
