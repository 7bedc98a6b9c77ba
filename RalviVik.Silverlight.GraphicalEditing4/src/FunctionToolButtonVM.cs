/*
 * Two tool-button view models whose constructors only forward the container and tool definition to
 * their base class.
 */
using RalviVik.Silverlight.Controls4;
namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class FunctionToolButtonVM : ToolButtonVM
    {
        public FunctionToolButtonVM(EditorToolsVM container, ToolDefinition toolDef)
            : base(container, toolDef)
        {
        }
    }
    /// <summary>
    /// Construction passes through FunctionToolButtonVM before reaching ToolButtonVM.
    /// </summary>
    public class DeleteToolButtonVM : FunctionToolButtonVM
    {
        public DeleteToolButtonVM(EditorToolsVM container, ToolDefinition toolDef)
            : base(container, toolDef)
        {
        }
    }
}
