/*
 * Declares disposable screen settings: a window kind, a monitor choice, a background color through
 * get and set methods, and a floating window fetched by bCreate.
 */
using System;
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{

	public interface IMediaScreenSettings : IDisposable
	{
		rendition_win Window { get; set; }
		sx_color GetBackColor();
		void SetBackColor(sx_color c);
		rendition_mon WindowMon { get; set; }
		IMediaWindow GetFloatingWindow([MarshalAs(UnmanagedType.U1)] bool bCreate);
	}
}
