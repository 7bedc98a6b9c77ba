/*
 * Declares pixel-format codes and the contracts for palettes and bitmaps. A bitmap exposes its
 * size, DPI, format, palette and raw pixel pointers. It derives further bitmaps by format copy,
 * crop, rotation and resize, converts to System.Drawing and WPF bitmaps, and writes to a stream.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Drawing;

namespace GARRIMEX.NET.Graphics
{
    /// <summary>
    /// This enum is declared in this namespace, so it is found before
    /// System.Windows.Media.PixelFormat from the using directives; a plain PixelFormat here means
    /// this enum.
    /// </summary>
    public enum PixelFormat : int
    {
        PixelFormat_Unknown     = 0,
        PixelFormat_BlackWhite  = 0x0111,
        PixelFormat_Grayscale2  = 0x0112,
        PixelFormat_Grayscale4  = 0x0114,
        PixelFormat_Grayscale   = 0x0118,
        PixelFormat_Monochrome  = 0x0211,
        PixelFormat_Indexed2    = 0x0212,
        PixelFormat_Indexed4    = 0x0214,
        PixelFormat_Indexed     = 0x0218,
        PixelFormat_RGB         = 0x0438,
        PixelFormat_RGBA        = 0x0448,
        PixelFormat_BGR	        = 0x0838,
	    PixelFormat_BGRA        = 0x0848,
	    PixelFormat_CMYK        = 0x8048,
    };

    public interface IPaletteData
    {
        uint Count { get; }
	    PixelFormat Format{get;}
	    IntPtr GetColors();
	    void ResetColors(PixelFormat format,uint count,IntPtr pColors);
	    void InverseGrayscaleColors();
    }

    public interface IBitmapData : IDisposable
    {
        uint Width { get; }
        uint Height { get; }

        double DPI { get; }

        PixelFormat PixelFormat { get; }
        IPaletteData Palette { get; }

        IntPtr GetPixels();
        IntPtr GetScanLine(uint Line);
        /// <summary>
        /// GetNextFrame, CopyAs, Crop, Rotate and Resize all return IBitmapData, which is
        /// IDisposable.
        /// </summary>
        IBitmapData GetNextFrame();

        IBitmapData CopyAs(PixelFormat format);
        IBitmapData Crop(System.Drawing.RectangleF rc);
        IBitmapData Rotate(sx_rotation_angle r);
        IBitmapData Resize(double scale, ImageInterpolation interpol);

        System.Drawing.Bitmap CopyToDrawingBitmap();
        BitmapSource CopyToBitmapSource();

        ulong SaveToStream(ISequentialStream pStream,ImageFormat format, uint Quality);
    }
}
