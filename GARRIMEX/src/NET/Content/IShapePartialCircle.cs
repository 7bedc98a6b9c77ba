/*
 * Extends IClosedShape with Start and Length doubles and a Chord flag marshaled as one byte.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapePartialCircle : IClosedShape
	{
		double Start { get; set; }
		double Length { get; set; }
		bool Chord { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
	}

}
