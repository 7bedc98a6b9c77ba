/*
 * Holds a background sx_color set and read through methods, and a one-byte Boolean EntireAnnot
 * flag.
 */
using System;
using System.Runtime.InteropServices;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.PDF
{
	public interface I3DBackground
	{
		sx_color GetColor();
		void SetColor(sx_color c);
		Boolean EntireAnnot { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set;  }
	}
}
