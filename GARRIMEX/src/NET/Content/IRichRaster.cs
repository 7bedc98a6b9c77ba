/*
 * Extends IRichObject with bitmap data, a shared bitmap, a mask brush and a masked-bitmap query.
 */
using GARRIMEX;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.Content
{
	public interface IRichRaster : IRichObject
	{
		IBitmapData Bitmap { get; set; }
		IBitmap SharedBitmap { get; set; }
		IBrush MaskBrush { get; set; }
		IBitmapData GetMaskedBitmap ( );

	}

}
