/*
 * Zoom-out variant of ZoomToolButtonVM that adds no members beyond its forwarding constructor.
 */
namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ZoomOutToolButtonVM : ZoomToolButtonVM
	{
		public ZoomOutToolButtonVM( EditorToolsVM container, ToolDefinition toolDef )
			: base( container, toolDef )
		{
		}		
	}
}
