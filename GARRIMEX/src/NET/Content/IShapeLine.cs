/*
 * Extends IShapeObject directly with a Length, read-only start and end heads, and SetHeads taking
 * two one-byte bools.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeLine : IShapeObject
	{
		double Length { get; set; }
		IArrowHead StartHead { get; }
		IArrowHead EndHead { get; }
		void SetHeads ( [MarshalAs ( UnmanagedType.U1 )] bool Start, [MarshalAs ( UnmanagedType.U1 )] bool End );
	}

}
