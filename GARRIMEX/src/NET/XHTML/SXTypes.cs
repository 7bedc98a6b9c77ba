/*
 * Enumerations for the XHTML layer: border sides, content kinds, line styles, import option bits
 * and alignments.
 */
using System.Linq;

namespace GARRIMEX.NET.XHTML
{
    /// <summary>
    /// One bit per side, matching ITextBox.BorderMask. Sides combine by OR: left | bottom is 0x9,
    /// and all four sides give 0xF.
    /// </summary>
    public enum border_mask
    {
	    border_mask_left   = 0x1,
	    border_mask_top    = 0x2,
	    border_mask_right  = 0x4,
	    border_mask_bottom = 0x8
    };

    /// <summary>
    /// Also bit flags, from 0x1 to 0x8, so several content kinds fit in one value.
    /// </summary>
    public enum content_type
    {
	    content_type_text   = 0x1,
	    content_type_raster = 0x2,
	    content_type_svg = 0x4,
	    content_type_mml = 0x8
    };

    public enum line_style
    {
        line_style_none = 0,
        line_style_solid = 1,
        line_style_dot = 2,
        line_style_dash = 3,
        line_style_dash_dot = 4,
        line_style_dash_dot_dot = 5
    };

    /// <summary>
    /// These bits start at 0x10000, rich_text_image uses 0x10 to 0x40, and rich_text_import uses
    /// 0x1 to 0x4. No two of these three enums share a bit.
    /// </summary>
    public enum rich_text_html
    {
	    rich_text_html_skip_anchors = 0x10000,
	    rich_text_html_id_to_anchors = 0x20000,
	    rich_text_html_generate_toc = 0x40000,
	    rich_text_html_skip_colors = 0x100000,
	    rich_text_html_skip_font_family = 0x200000,
	    rich_text_html_inc_fixed_blocks = 0x400000
    };

    public enum rich_text_image
    {
	    rich_text_image_adjust_page_size = 0x10,
	    rich_text_image_shrink_size = 0x20,  // up to actual page size
	    rich_text_image_fit_size = 0x40  // up to fit (if to big) or fill (from small) page size
    };

    public enum rich_text_import
    {
	    rich_text_import_wrap_lines = 0x1,
	    rich_text_import_justify_words = 0x2,
	    rich_text_import_bidi_text = 0x4
    };

    /// <summary>
    /// Both alignment enums start at 1 and have no zero member, so a default-initialized value
    /// matches no named alignment.
    /// </summary>
    public enum text_alignment
    {
        text_alignment_left = 0x1,
        text_alignment_center = 0x2,
        text_alignment_right = 0x3,
        text_alignment_justify = 0x4
    };

    public enum vert_alignment
    {
        vert_alignment_top = 0x1,
        vert_alignment_middle = 0x2,
        vert_alignment_bottom = 0x3
    };
}
