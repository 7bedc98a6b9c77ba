/*
 * Tiling modes from 0 (none) to 4; the values are sequential, not bit flags.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum brush_tile_mode
	{
		brush_tile_mode_none		= 0,
		brush_tile_mode_tile		= 1,
		brush_tile_mode_flipx		= 2,
		brush_tile_mode_flipy		= 3,
		brush_tile_mode_flipxy		= 4,
	}

}
