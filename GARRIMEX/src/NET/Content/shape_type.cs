/*
 * Shape kinds reported by IShapeObject.Type, grouped into numeric ranges with gaps between them.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum shape_type
	{
		shape_type_unknown				= 0,
		/// <summary>
		/// 1 to 4 are line, arc, curve and elbow, whose interfaces here extend IShapeObject
		/// directly.
		/// </summary>
		shape_type_line				= 1,
		shape_type_arc					= 2,
		shape_type_curve				= 3,
		shape_type_elbow				= 4,
		/// <summary>
		/// 50 to 73 hold the text block and closed figures such as rect (52) and cube (69).
		/// </summary>
		shape_type_text_block			= 50,
		shape_type_circle				= 51,
		shape_type_rect				= 52,
		shape_type_triangle			= 53,
		shape_type_rhombus				= 54,
		shape_type_trapezoid			= 55,
		shape_type_parallelogram		= 56,
		shape_type_pentagon			= 57,
		shape_type_hexagon				= 58,
		shape_type_octagon				= 59,
		shape_type_lfigure				= 60,
		shape_type_half_frame			= 61,
		shape_type_partial_circle		= 62,
		shape_type_tear_drop			= 63,
		shape_type_hollow_rect			= 64,
		shape_type_hollow_circle		= 65,
		shape_type_block_arc			= 66,
		shape_type_cross				= 67,
		shape_type_plaque				= 68,
		shape_type_cube				= 69,
		shape_type_cylinder			= 70,
		shape_type_moon				= 71,
		shape_type_bevel				= 72,
		shape_type_cloud				= 73,
		/// <summary>
		/// 91 to 111 hold arrows, callouts, and figures such as wave and scroll.
		/// </summary>
		shape_type_block_arrow			= 91,
		shape_type_bent_arrow			= 92,
		shape_type_lru_arrow			= 93,
		shape_type_quad_arrow			= 94,
		shape_type_uturn_arrow			= 95,
		shape_type_striped_arrow		= 96,
		shape_type_notched_arrow		= 97,
		shape_type_pentagon_arrow		= 98,
		shape_type_chevron_arrow		= 99,
		shape_type_callout_arrow		= 100,
		shape_type_callout_lr_arrow	= 101,
		shape_type_callout_quad_arrow	= 102,
		shape_type_curved_arrow		= 103,
		shape_type_rect_callout		= 104,
		shape_type_circle_callout		= 105,
		shape_type_balloon_legend		= 106,
		shape_type_cloud_balloon		= 107,
		shape_type_folded_corner		= 108,
		shape_type_wave				= 109,
		shape_type_scroll				= 110,
		shape_type_ribbon				= 111,
		/// <summary>
		/// Table and grid sit at 200 and 201; both interfaces extend IShapeObject directly.
		/// </summary>
		shape_type_table				= 200,
		shape_type_grid				= 201
	}

}
