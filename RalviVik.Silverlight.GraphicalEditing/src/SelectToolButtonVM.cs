/*
 * Select tool button with no added behaviour, passing its constructor arguments straight to
 * FunctionToolButtonVM.
 */
namespace RalviVik.Silverlight.GraphicalEditing
{
	public class SelectToolButtonVM : FunctionToolButtonVM
	{
		public SelectToolButtonVM( EditorToolsVM container, ToolDefinition toolDef )
			: base( container, toolDef )
		{
		}
	}
}
