/*
 * Declares disposable media playback criteria. There are four boolean preferences, plus a minimum
 * bitrate and a minimum screen depth as unsigned integers. There is also a minimum screen size,
 * and each of the depth and size minimums has its own rendition_mon value.
 */
using System;
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{

	public interface IMediaCriteria : IDisposable
	{
		/// <summary>
		/// Each bool accessor crosses an interop boundary as a single byte in both directions: on
		/// return for the getter and as a parameter for the setter.
		/// </summary>
		bool HearAudioDesc { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		bool SeeCaptions  { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		bool HearOverdubs  { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		bool SeeSubtitles  { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		uint MinBitrate  { get; set; }
		uint MinScreenDepth  { get; set; }
		rendition_mon MinScreenDepthMon { get; set; }
		System.Drawing.SizeF MinScreenSize  { get; set; }
		rendition_mon MinScreenSizeMon  { get; set; }
	}
}
