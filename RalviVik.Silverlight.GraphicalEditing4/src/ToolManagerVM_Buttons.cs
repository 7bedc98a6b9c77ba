/*
 * Declares six tool-button view models that add no members of their own: each constructor passes
 * its container and tool definition unchanged to its base, so all behavior comes from
 * FunctionToolButtonVM or ZoomToolButtonVM. The pan and select buttons use the function base, and
 * the four zoom variants use the zoom base. The classes differ only in name and base type.
 */
using System.Windows;
using GalaSoft.MvvmLight.Command;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class PanToolButtonVM : FunctionToolButtonVM
    {
        public PanToolButtonVM(EditorToolsVM container, ToolDefinition toolDef)
            : base(container, toolDef)
        { }
    }

    public class SelectToolButtonVM : FunctionToolButtonVM
    {
        public SelectToolButtonVM(EditorToolsVM container, ToolDefinition toolDef)
            : base(container, toolDef)
        { }
    }

    /// <summary>
    /// This class and the three after it add nothing to ZoomToolButtonVM beyond a distinct type.
    /// </summary>
    public class ZoomOutToolButtonVM : ZoomToolButtonVM
    {
        public ZoomOutToolButtonVM(EditorToolsVM container, ToolDefinition toolDef)
            : base(container, toolDef)
        { }
    }

    public class ZoomInToolButtonVM : ZoomToolButtonVM
    {
        public ZoomInToolButtonVM(EditorToolsVM container, ToolDefinition toolDef)
            : base(container, toolDef)
        { }
    }

    public class ZoomToFitPageToolButtonVM : ZoomToolButtonVM
    {
        public ZoomToFitPageToolButtonVM(EditorToolsVM container, ToolDefinition toolDef)
            : base(container, toolDef)
        { }
    }

    public class ZoomToFitWidthToolButtonVM : ZoomToolButtonVM
    {
        public ZoomToFitWidthToolButtonVM(EditorToolsVM container, ToolDefinition toolDef)
            : base(container, toolDef)
        { }
    }
}
