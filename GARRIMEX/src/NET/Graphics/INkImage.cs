/*
 * Declares ink pen option bits and the contracts for ink drawings. An image holds an indexed list
 * of line segments with insert and remove by index, a bounding box that can be set or reset, and
 * stream saving. Each segment is an editable point array with its own matrix, color, width and
 * option word.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Drawing;

namespace GARRIMEX.NET.Graphics
{
    public enum ink_pen : int
    {
	    ink_pen_default = 0,
	    ink_pen_fit_to_curve = 1,
	    ink_pen_subtractive_transp = 2,
	    ink_pen_ignore_pressure = 4,
	    ink_pen_anti_aliased = 16,
	    ink_pen_ignore_rotation = 32,
	    ink_pen_ignore_angle = 64,
	    /// <summary>
	    /// 268435456 is 0x10000000, a single high bit far above the other option bits.
	    /// </summary>
	    ink_pen_tip_rect = 268435456,
    };





    public interface IInkLineSegment : IDisposable, IPointsArray
    {
	    void GetMatrix(ref sx_matrix m);
	    void SetMatrix(sx_matrix m);
	    sx_color GetColor();
	    void SetColor(sx_color c);
	    double LineWidth{get;set;}
	    uint LineOptions{get;set;}
    }

    public interface IInkImage : IDisposable
    {
        uint GetUPI();

	    bool Modified { [return:MarshalAs(UnmanagedType.U1)] get; }
	    [return:MarshalAs(UnmanagedType.U1)] bool GetBBox(ref System.Drawing.RectangleF box);
	    void SetBBox(System.Drawing.RectangleF box);
	    void ResetBBox();

	    void SaveToStream(ISequentialStream pStream);

	    uint SegmentsCount { get; }
	    IInkLineSegment GetSegment(uint uInd);
	    IInkLineSegment InsertSegment(uint uBefore);
	    void RemoveSegment(uint uInd);
    }
}
