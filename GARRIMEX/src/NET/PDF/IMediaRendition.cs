/*
 * Declares a disposable named media rendition with a read-only Multi flag and criteria fetched by
 * the bBE and bCreate flags.
 */
using System;
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{

	public interface IMediaRendition : IDisposable
	{
		bool Multi { [return: MarshalAs(UnmanagedType.U1)] get; }
		string Name { get; set; }
		IMediaCriteria GetCriteria([MarshalAs(UnmanagedType.U1)] bool bBE, [MarshalAs(UnmanagedType.U1)] bool bCreate);
	}
}
