/*
 * Declares a disposable media window with a size, three positioning enums, a raw uint Options
 * value, and multi-language text obtained through a bCreate flag.
 */
using System;
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{

	public interface IMediaWindow : IDisposable
	{
		System.Drawing.SizeF Size { get; set; }
		rendition_winpos1 RelTo { get; set; }
		rendition_winpos2 RelAlign { get; set; }
		rendition_winpos3 OffScreen { get; set; }
		uint Options { get; set; }
		IMultiLangText GetMLText([MarshalAs(UnmanagedType.U1)] bool bCreate);
	}
}
