/*
 * Declares a disposable media clip with a name, a read-only Section flag, and multi-language text
 * fetched through a bCreate flag.
 */
using System;
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{

	public interface IMediaClip : IDisposable
	{
		bool Section { [return: MarshalAs(UnmanagedType.U1)] get; }
		string Name { get; set; }
		IMultiLangText GetMLText([MarshalAs(UnmanagedType.U1)] bool bCreate);
	}
}
