/*
 * Extends IClosedShape with a Right flag marshaled as one byte and a Skew double.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeParallelogram : IClosedShape
	{
		bool Right { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
		double Skew { get; set; }
	}

}
