/*
 * A segment_type tag, a Stroke flag marshaled as one byte, and NextSegment returning another
 * ISegment.
 */
using System;
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface ISegment
	{
		segment_type Type { get; }
		bool Stroke { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
		ISegment NextSegment ( );
	}
}
