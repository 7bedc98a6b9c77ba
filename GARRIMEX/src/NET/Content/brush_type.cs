/*
 * Brush kinds numbered 1 to 5, solid through pattern.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum brush_type
	{
		brush_type_solid			= 1,
		brush_type_lgradient		= 2,
		brush_type_rgradient		= 3,
		brush_type_image			= 4,
		brush_type_pattern			= 5,
	}

}
