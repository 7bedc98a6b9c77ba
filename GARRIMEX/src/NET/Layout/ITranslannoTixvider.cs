/*
 * Declares the ITranslannoTixvider layout contract, the shared layout enums and the poster_grid
 * struct. Unlike the table contract, fit, alignment, orientation and scale apply to the whole
 * sheet rather than to each cell. SetAlignment writes all five at once, while each has its own
 * getter. Several enums start at 1, so a zero value of fit_style, hor_align, vert_align, ln_style,
 * src_pages, table_collate or booklet_collate matches no named member.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace GARRIMEX.NET.Layout
{
	public interface ITranslannoTixvider : IProvider
	{
		SizeF GetSheetSize();
		sx_marg GetSheetMargins();
		fit_style GetFit();
		hor_align GetHAlignment();
		vert_align GetVAlignment();
		orient_style GetOrientation();
		double GetScale();

		void SetSheet (SizeF sz, sx_marg margins);
		void SetAlignment(fit_style fit, hor_align ha, vert_align va,
								orient_style orient, double scale);
		IDecoElement ResetBackground([MarshalAs(UnmanagedType.U1)] Boolean bCreate, [MarshalAs(UnmanagedType.U1)] Boolean bClear);
		IDecoElement ResetOverlay([MarshalAs(UnmanagedType.U1)] Boolean bCreate, [MarshalAs(UnmanagedType.U1)] Boolean bClear);
	}
	public enum booklet_collate
	{
		booklet_collate_ebook = 1,
		booklet_collate_folding = 2
	}
	/// <summary>
	/// Values 1, 2 and 4 are distinct bits, and 0 is the all case. The enum has no Flags attribute,
	/// so a combined value such as 3 prints as a number rather than as member names.
	/// </summary>
	public enum deco_range
	{
		deco_range_all = 0,
		deco_range_landscape = 1,
		deco_range_first = 2,
		deco_range_even = 4
	}
	public enum fit_style
	{
		fit_style_none = 1,
		fit_style_page = 2,
		fit_style_shrink_page = 3,
		fit_style_width = 4,
		fit_style_shrink_width = 5,
		fit_style_height = 6,
		fit_style_shrink_height = 7,
		fit_style_fill = 8
	}
	public enum hor_align
	{
		hor_align_left = 1,
		hor_align_center = 2,
		hor_align_right = 3
	}
	public enum ln_style
	{
		ln_style_solid = 1,
		ln_style_dot = 2,
		ln_style_dash = 3,
		ln_style_dash_dot = 4,
		ln_style_dash_dot_dot = 5
	}
	/// <summary>
	/// Members 0 to 3 are quarter-turn steps named by degrees, and orient_style_auto = 4 comes
	/// after them.
	/// </summary>
	public enum orient_style
	{
		orient_style_0 = 0,
		orient_style_90 = 1,
		orient_style_180 = 2,
		orient_style_270 = 3,
		orient_style_auto = 4
	}

	/// <summary>
	/// Plain value struct holding two unsigned counts; a default instance has zero for both cols
	/// and rows.
	/// </summary>
	public struct poster_grid
	{
		public uint cols;
		public uint rows;
	}
	/// <summary>
	/// Values fall into three bands with gaps between them: 0 to 3, 10 to 12 and 50 to 51. Numeric
	/// range checks over prov_type are therefore not contiguous.
	/// </summary>
	public enum prov_type
	{
		prov_type_unknown = 0,
		prov_type_basic = 1,
		prov_type_office = 2,
		prov_type_transform = 3,
		prov_type_poster = 10,
		prov_type_booklet = 11,
		prov_type_table = 12,
		prov_type_multi = 50,
		prov_type_ref = 51
	}
	/// <summary>
	/// Nine members numbered 1 to 9. Each of all, odd and even has an _excover variant directly
	/// after it.
	/// </summary>
	public enum src_pages
	{
		src_pages_all = 1,
		src_pages_all_excover = 2,
		src_pages_odd = 3,
		src_pages_odd_excover = 4,
		src_pages_even = 5,
		src_pages_even_excover = 6,
		src_pages_range = 7,
		src_pages_range_excl = 8,
		src_pages_single = 9
	}
	public enum table_collate
	{
		table_collate_L2R_T2B = 1,
		table_collate_R2L_T2B = 2,
		table_collate_L2R_B2T = 3,
		table_collate_R2L_B2T = 4,
		table_collate_T2B_L2R = 5,
		table_collate_T2B_R2L = 6,
		table_collate_B2T_L2R = 7,
		table_collate_B2T_R2L = 8
	}
	public enum vert_align
	{
		vert_align_top = 1,
		vert_align_middle = 2,
		vert_align_bottom = 3
	}
}
