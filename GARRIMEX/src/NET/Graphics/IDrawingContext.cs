/*
 * Declares the disposable drawing-context contract and its GDI variant. The variant adds a native
 * handle target with a rectangle, or a bitmap set from a size and background color. Bool returns
 * and parameters are marshaled as one-byte values for unmanaged interop.
 */
using System;
using System.Runtime.InteropServices;

using System.Windows;
using System.Windows.Media;
using System.Drawing;

namespace GARRIMEX.NET.Graphics
{
    public interface IGDIContext : IDrawingContext
    {
	    IntPtr GetTarget();
	    void SetTarget(IntPtr hdc, System.Drawing.RectangleF rect);
	    IntPtr GetBitmap();
	    [return:MarshalAs(UnmanagedType.U1)] bool SetBitmap(System.Drawing.SizeF size,sx_color_i_rgb backColor);
    }

    public interface IDrawingContext : IDisposable
    {
        Drawer Drawer { get; }
        bool Opened { [return:MarshalAs(UnmanagedType.U1)] get; }

        TextRender TextRender { get; set;}
        TextAntialias TextAntialias { get; set;}
        ImageInterpolation ImageInterpolation{ get; set;}

        [return:MarshalAs(UnmanagedType.U1)] bool Open();
        void Close();
        Blockiness Blockiness {get;set;}
        [return:MarshalAs(UnmanagedType.U1)] bool ProcessNextBlock([MarshalAs(UnmanagedType.U1)] bool skip);
        uint GetDrawStatus();
    }


}
