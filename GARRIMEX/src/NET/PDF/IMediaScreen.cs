/*
 * Declares a disposable media screen whose settings object is fetched through the one-byte bBE and
 * bCreate flags.
 */
using System;
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{

	public interface IMediaScreen : IDisposable
	{
		IMediaScreenSettings GetSettings([MarshalAs(UnmanagedType.U1)] bool bBE, [MarshalAs(UnmanagedType.U1)] bool bCreate);
	}
}
