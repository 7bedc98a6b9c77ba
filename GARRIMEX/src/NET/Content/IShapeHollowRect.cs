/*
 * Extends IClosedShape with a Depth double, a one-byte Rounded flag and a CornerSize double.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeHollowRect : IClosedShape
	{
		double Depth { get; set; }
		bool Rounded { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
		double CornerSize { get; set; }
	}

}
