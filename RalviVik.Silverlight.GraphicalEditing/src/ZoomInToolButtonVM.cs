/*
 * Zoom-in variant of ZoomToolButtonVM, forwarding its constructor arguments unchanged.
 */
namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ZoomInToolButtonVM : ZoomToolButtonVM
	{
		public ZoomInToolButtonVM( EditorToolsVM container, ToolDefinition toolDef )
			: base( container, toolDef )
		{
		}
	}
}
