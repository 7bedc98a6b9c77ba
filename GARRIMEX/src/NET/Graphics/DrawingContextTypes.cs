/*
 * Declares enums for drawing contexts. Text render mode and text antialias mode each number from
 * zero. Draw options and draw status are single-bit values that can be combined with bitwise OR
 * and tested with AND.
 */
using System.Windows;
using System.Drawing;

namespace GARRIMEX.NET.Graphics
{
    public enum TextRender : int
    {
        TextRender_glyphs_only			= 0,
        TextRender_glyphs_for_embed	    = 1,
	TextRender_force_text		    = 2,
    };

    public enum TextAntialias : int
    {
	    TextAntialias_none		= 0,					
	    TextAntialias_system	= 1,					
	    TextAntialias_grayscale	= 2,					
	    TextAntialias_cleartype = 3,					
    };

    /// <summary>
    /// Each member is one bit; no listed member uses 0x8 or any bit between 0x00020000 and
    /// 0x00800000.
    /// </summary>
    public enum draw_opt : int
    {
        draw_opt_rasterize_blended          = 0x00000001,
        draw_opt_skip_blended               = 0x00000002,
        draw_opt_recover_annot_appearance   = 0x00000004,
        draw_opt_highlight_fields           = 0x00000010,
        draw_opt_highlight_req_fields       = 0x00000020,
        draw_opt_empty_sign_icon            = 0x00000040,
        draw_opt_sign_status_icon           = 0x00000080,
        draw_opt_field_name                 = 0x00000100,
        draw_opt_highlight_outline_fields   = 0x00000200,
        draw_opt_force_blend                = 0x00000400,
        draw_opt_flatten_image_mask         = 0x00000800,
        draw_opt_ignore_text_color          = 0x00001000,
        draw_opt_ignore_text_background     = 0x00002000,
        draw_opt_stroke_text_background     = 0x00004000,
        draw_opt_allow_smooth_lines         = 0x00008000,
        draw_opt_force_unicode_text         = 0x00010000,
        draw_opt_align_inline_images        = 0x00020000,
        draw_opt_fail_if_err                = 0x00800000,
    };

    public enum draw_status : int
    {
        /// <summary>
        /// Zero means no bit is set, so a status equals draw_status_ok only when no failure bit is
        /// present; test the others with AND, e.g. 0x21 holds both unk_font (0x1) and inv_color
        /// (0x20).
        /// </summary>
        draw_status_ok              = 0x00000000,
        draw_status_unk_font        = 0x00000001,
        draw_status_inv_image       = 0x00000002,
        draw_status_inv_mask        = 0x00000004,
        draw_status_blend_failed    = 0x00000010,
        draw_status_inv_color       = 0x00000020,
        draw_status_inv_cspace      = 0x00000040,
        draw_status_system_failure  = 0x01000000,
    };

}
