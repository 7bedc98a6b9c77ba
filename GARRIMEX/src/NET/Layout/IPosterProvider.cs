/*
 * Declares poster settings: sheet size and margins, poster size, padding and auto-rotate, glueing
 * zone, glueing and cutting lines, and numbering label font. Each is read by separate getters and
 * written by one grouped setter. A grid query completes the contract.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET.Graphics;
using GARRIMEX.NET.Viewer;

namespace GARRIMEX.NET.Layout
{
    public interface IPosterProvider : IProvider
    {
	    System.Drawing.SizeF GetSheetSize();
	    sx_marg GetSheetMargins();
        void SetSheet(System.Drawing.SizeF sz, sx_marg margins);
	    System.Drawing.SizeF GetSize();
	    sx_marg GetPadding();
	    [return:MarshalAs(UnmanagedType.U1)] bool GetAutoRotate();
        void SetPoster(System.Drawing.SizeF sz, sx_marg padding, [MarshalAs(UnmanagedType.U1)] bool autorotate);
	    double GetGlueingZoneWidth();
	    sx_color GetGlueingZoneColor();
	    [return:MarshalAs(UnmanagedType.U1)] bool GetGlueingZoneCropImage();
        void SetGlueingZone(double width, sx_color c, [MarshalAs(UnmanagedType.U1)] bool crop_image);
        double GetGlueingLineWeight();
	    sx_color GetGlueingLineColor();
	    ln_style GetGlueingLineStyle();
        void SetGlueingLine(double weight, sx_color c, ln_style st);
        double GetCuttingLineWeight();
	    sx_color GetCuttingLineColor();
	    ln_style GetCuttingLineStyle();
        void SetCuttingLine(double weight, sx_color c, ln_style st);
        string GetLabelFont();
	    sx_color GetLabelColor();
	    double GetLabelFontHeight();
	    uint GetLabelFontWeight();
	    /// <summary>
	    /// GetLabelFontStyle returns a bool, the same type as the italic argument of
	    /// SetNumberingLabel.
	    /// </summary>
	    [return:MarshalAs(UnmanagedType.U1)] bool GetLabelFontStyle();
	    uint GetLabelFontStretch();
        /// <summary>
        /// The argument order differs from the getters above: font, height, color, weight, italic,
        /// stretch.
        /// </summary>
        void SetNumberingLabel(string font, double height, sx_color c, uint weight, [MarshalAs(UnmanagedType.U1)] bool italic, uint stretch);
	    poster_grid GetGridInfo();
    }
}
