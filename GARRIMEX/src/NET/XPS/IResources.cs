/*
 * Holds a package's shared images and fonts, each stored under a string key. Each kind is listed
 * by count and index, which yields keys, and GetImage or GetFont then fetches the object by its
 * key. The Add calls create an entry from a stream, a bitmap, a font description or custom font
 * data, and return the new object.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.XPS
{
    public interface IResources
    {
		void Rescan([MarshalAs(UnmanagedType.U1)] bool bClear);
		uint Images { get; }
		string GetImageKey(uint uIndex);
		IImage GetImage(string sKey);
		IImage AddImage(ISequentialStream pStream, ImageFormat format, string pKey);
		IImage AddBitmap(IBitmapData pBitmap, ImageFormat format, string pKey);
		uint Fonts { get; }
		string GetFontKey(uint uIndex);
		IFont GetFont(string sKey);
		IFont AddFont(string FontFamily, uint weight, uint style, uint stretch, string pKey);
		IFont AddCustomFont(ISequentialStream pStream, string pKey);
	}
}
