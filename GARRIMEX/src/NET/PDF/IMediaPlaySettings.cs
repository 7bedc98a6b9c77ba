/*
 * Declares disposable playback settings: volume, repeat count, fit mode, control visibility and
 * autoplay. Duration is held both as the DurationInfinity flag and as a double timespan.
 */
using System;
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{

	public interface IMediaPlaySettings : IDisposable
	{
		uint Volume { get; set; }
		bool ShowControls { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		rendition_fit FitMedia  { get; set; }
		bool DurationInfinity  { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		double DurationTimespan { get; set; }
		bool AutoPlay  { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		uint Repeat { get; set; }
	}
}
