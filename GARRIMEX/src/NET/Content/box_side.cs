/*
 * Sides as bit values: all is 15, the four side bits 1, 2, 4 and 8; inside is 48, cols plus rows;
 * grid is 63, all plus inside.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum box_side
	{
		box_side_left				= 1,
		box_side_top				= 2,
		box_side_right				= 4,
		box_side_bottom			= 8,
		box_side_horz				= 3,
		box_side_vert				= 12,
		box_side_all				= box_side_horz | box_side_vert,
		box_side_cols				= 16,
		box_side_rows				= 32,
		box_side_inside			= 48,
		box_side_grid				= 63,
	}

}
