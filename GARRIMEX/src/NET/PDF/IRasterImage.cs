/*
 * Extends IImageObject with read-only size, component bits, color space, rendering intent and
 * compression, plus a settable alpha mask and interpolation flag.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.PDF
{
	public interface IRasterImage : IImageObject
	{
		uint Width { get; }
		uint Height { get; }
		uint CompBits { get; }
		ColorSpace CS { get; }
		RenderIntent RI { get; }
		Filter Compression { get; }
		IRasterImage AlphaMask { get; set; }
		bool Interpolate { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		IBitmapData GetBitmapData();
		/// <summary>
		/// Pixels are replaced from a bitmap with a filter and JPEG quality, from a JPEG stream, or
		/// re-encoded through Recompress with primary and secondary filters.
		/// </summary>
		void SetBitmapData(IBitmapData pBitmap, Filter Compression, uint JpegQuality);
		void SetJpegData(ISequentialStream pJpeg);
		void Recompress(Filter Compression, Filter SecondaryCompression, uint JpegQuality);
		IBitmapData GetBitmapWithAlpha();
	}
}
