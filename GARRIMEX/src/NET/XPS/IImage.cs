/*
 * Describes an image resource: its pixel size, its encoded format, its pixel layout, and a call
 * that returns its pixel data.
 */
using System;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.XPS
{
    public interface IImage : IDisposable
    {
		uint Width { get; }
		uint Height { get; }
		ImageFormat Format { get; }
		PixelFormat PixelFormat { get; }

		IBitmapData GetBitmapData();
	}
}
