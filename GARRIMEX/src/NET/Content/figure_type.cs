/*
 * Figure kinds as sequential values 0 to 7, from empty through complex; not combinable as flags.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum figure_type
	{
		figure_type_empty					= 0,
		figure_type_line					= 1,
		figure_type_arc					= 2,
		figure_type_rect					= 3,
		figure_type_ellipse				= 4,
		figure_type_simple_polyline		= 5,
		figure_type_simple_polygone		= 6,
		figure_type_complex				= 7
	}

}
