/*
 * Extends IClosedShape with a one-byte DoubleHeaded flag plus HeadLength and Thickness doubles.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeBlockArrow : IClosedShape
	{
		bool DoubleHeaded { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
		double HeadLength { get; set; }
		double Thickness { get; set; }
	}

}
