/*
 * Declares booklet settings: sheet size, margins, a middle margin per side, collation, fit and
 * per-side alignment. Each is read by its own getter and written by a grouped setter. Reset calls
 * return the background or overlay element of either half.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET.Graphics;
using GARRIMEX.NET.Viewer;

namespace GARRIMEX.NET.Layout
{
    public interface IBookletProvider : IProvider
    {
	    System.Drawing.SizeF GetSheetSize();
	    sx_marg GetSheetMargins();
	    double GetSheetMiddleMargin([MarshalAs(UnmanagedType.U1)] bool right);
	    booklet_collate GetCollate();
	    fit_style GetFit();
	    hor_align GetHAlignment([MarshalAs(UnmanagedType.U1)] bool right);
	    vert_align GetVAlignment([MarshalAs(UnmanagedType.U1)] bool right);

	    /// <summary>
	    /// SetSheet writes size, margins and both middle margins in one call, mlm before mrm.
	    /// </summary>
	    void SetSheet(System.Drawing.SizeF sz,sx_marg  margins, double mlm, double mrm );
	    void SetCollate(booklet_collate col);
	    void SetAlignment(fit_style fit,hor_align hal,vert_align val,hor_align har,vert_align var);

        IDecoElement ResetHalfBackground([MarshalAs(UnmanagedType.U1)] bool bRight, [MarshalAs(UnmanagedType.U1)] bool bCreate, [MarshalAs(UnmanagedType.U1)] bool bClear);
        IDecoElement ResetHalfOverlay([MarshalAs(UnmanagedType.U1)] bool bRight, [MarshalAs(UnmanagedType.U1)] bool bCreate, [MarshalAs(UnmanagedType.U1)] bool bClear);
    }
}
