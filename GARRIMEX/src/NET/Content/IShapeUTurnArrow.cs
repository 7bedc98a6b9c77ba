/*
 * Extends IClosedShape with Right and Rounded flags marshaled as one byte, head weight, length and
 * offset, thickness and a CornerSize; no other shape here has HeadOffset.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeUTurnArrow : IClosedShape
	{
		bool Right { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
		double HeadWeight { get; set; }
		double HeadLength { get; set; }
		double HeadOffset { get; set; }
		double Thickness { get; set; }
		bool Rounded { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
		double CornerSize { get; set; }
	}

}
