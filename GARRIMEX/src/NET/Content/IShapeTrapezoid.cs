/*
 * Extends IClosedShape with a Symmetric flag marshaled as one byte plus primary and secondary skew
 * doubles.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeTrapezoid : IClosedShape
	{
		bool Symmetric { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
		double Skew { get; set; }
		double SecondarySkew { get; set; }
	}

}
