/*
 * Represents a single page. Its size and language can be set, and it can be drawn or printed to a
 * drawing context, copied to a bitmap, or read as plain text, text regions or rich content.
 * CalcMatrix builds an sx_matrix from zoom, rotation, offsets and DPI. This is the same matrix
 * type that the drawing, printing and bitmap calls take as their transform.
 */
using System.Runtime.InteropServices;
using System;

using GARRIMEX.NET;
using GARRIMEX.NET.Graphics;
using GARRIMEX.NET.Content;

namespace GARRIMEX.NET.XPS
{
	public interface IPage : IDisposable
	{
		double Width { get; set; }
		double Height { get; set; }
		string Lang { get; set; }
		ILinks Links { get; }

		/// <summary>
		/// The matrix is passed by ref, so the caller owns the storage that receives the computed
		/// transform.
		/// </summary>
		void CalcMatrix(ref sx_matrix m, double dZoom, sx_rotation_angle angle, double dx, double dy, uint uDPI);
		void ApplyTransformation(sx_matrix transform, [MarshalAs(UnmanagedType.U1)] bool bChangeBounds, string sName);
		[return: MarshalAs(UnmanagedType.U1)]
		bool StartDraw(IDrawingContext ctx, sx_matrix pTransform, uint flags);
		[return: MarshalAs(UnmanagedType.U1)]
		bool StartPrint(IDrawingContext ctx, sx_matrix pTransform, uint flags);
		IBitmapData CopyToBitmap(sx_color_i_rgba backColor, sx_matrix pTransform, uint flags);
		/// <summary>
		/// This overload takes no background color.
		/// </summary>
		IBitmapData CopyToBitmap(sx_matrix pTransform, uint flags);
		void Compact();
		string GetPlainText(uint opt);
		ITextRegion GetTextRegion(uint opt);
		IRichContent GetRichContent();
	}
}
