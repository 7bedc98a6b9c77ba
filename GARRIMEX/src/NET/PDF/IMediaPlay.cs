/*
 * Declares a disposable media play object whose settings are fetched through two one-byte boolean
 * flags, bBE and bCreate.
 */
using System;
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{

	public interface IMediaPlay : IDisposable
	{
		IMediaPlaySettings GetSettings([MarshalAs(UnmanagedType.U1)] bool bBE, [MarshalAs(UnmanagedType.U1)] bool bCreate);
	}
}
