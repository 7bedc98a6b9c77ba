/*
 * Extends IClosedShape with direction, head, thickness and corner settings; its three bools,
 * Right, DoubleHeaded and Rounded, each marshal as one byte in both get and set.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeBentArrow : IClosedShape
	{
		bool Right { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
		double HeadWeight { get; set; }
		double HeadLength { get; set; }
		double Thickness { get; set; }
		bool DoubleHeaded { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
		bool Rounded { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
		double CornerSize { get; set; }
	}

}
