/*
 * Extends the drawing-context contract with a settable native pointer target.
 */
using System;

using System.Windows;
using System.Drawing;

namespace GARRIMEX.NET.Graphics
{
    public interface ID2DContext : IDrawingContext
    {
        IntPtr Target { get; set; }
    }
}
