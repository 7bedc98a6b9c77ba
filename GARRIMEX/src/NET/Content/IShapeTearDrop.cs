/*
 * Extends IClosedShape with a Straight flag marshaled as one byte and a Tail double.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeTearDrop : IClosedShape
	{
		bool Straight { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
		double Tail { get; set; }
	}

}
