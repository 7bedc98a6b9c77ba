/*
 * Extends IClosedShape with a Right flag marshaled as one byte, plus head weight, head length and
 * thickness doubles.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeCurvedArrow : IClosedShape
	{
		bool Right { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
		double HeadWeight { get; set; }
		double HeadLength { get; set; }
		double Thickness { get; set; }
	}

}
