/*
 * Defines two integer enums for the graphics layer: a font-format code numbered 0 to 5, and a set
 * of single-bit GDI option values that can be OR-ed into one int.
 */
using System.Windows;
using System.Drawing;

namespace GARRIMEX.NET.Graphics
{
    public enum FontFormat : int
    {
        FontFormatUndefined     = 0,
        FontFormatType1         = 1,
        FontFormatType1Compact  = 2,
        FontFormatType3         = 3,
        FontFormatTrueType      = 4,
        FontFormatOpenType      = 5,
    };

    public enum GDI_opt : int
    {
        GDI_opt_fail_unk_font       = 0x00000001,
        GDI_opt_fail_rop_op         = 0x00000002,
        GDI_opt_fail_wmf_img        = 0x00000004,
        GDI_opt_fail_unk_img        = 0x00000008,
        GDI_opt_fail_img_attr       = 0x00000010,
        /// <summary>
        /// Values from here on start at 0x1000, while the five fail entries above use the low bits
        /// 0x1 to 0x10.
        /// </summary>
        GDI_opt_sim_rop_op          = 0x00001000,
        GDI_opt_bidirectional       = 0x00002000,
        GDI_opt_pixel_lines         = 0x00004000,
        GDI_opt_adapt_dashes        = 0x00008000,
        GDI_opt_optimize_regions    = 0x00010000,
        GDI_opt_wtrans_fixed_zero   = 0x00020000,
        GDI_opt_skip_thin_rects     = 0x00040000,
        GDI_opt_import_plus         = 0x00100000,
        GDI_opt_import_grad         = 0x00200000,
        GDI_opt_import_grad2        = 0x00400000,
    };
}
