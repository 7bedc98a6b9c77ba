/*
 * Adds nothing to FunctionToolButtonVM; its constructor just forwards container and tool
 * definition.
 */
namespace RalviVik.Silverlight.GraphicalEditing
{
	public class PanToolButtonVM : FunctionToolButtonVM
	{
		public PanToolButtonVM( EditorToolsVM container, ToolDefinition toolDef )
			: base( container, toolDef )
		{
		}
	}
}
