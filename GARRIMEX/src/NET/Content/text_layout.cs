/*
 * Layout flags as bits 1, 2, 4, 0x10, 0x20 and 0x40, combinable by OR.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum text_layout
    {
		text_layout_linearize				= 1,
		text_layout_wrap					= 2,
		text_layout_align					= 4,
		text_layout_clear_nl				= 0x0010,
		text_layout_clear_marg				= 0x0020,
		text_layout_check_line_spacing		= 0x0040
	}

}
