/*
 * Extends IShapeObject directly with Curved and Coaxial flags, a Treshold double, read-only start
 * and end arrow heads, and SetHeads taking two bools.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeElbow : IShapeObject
	{
		bool Curved { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
		bool Coaxial { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
		double Treshold { get; set; }
		IArrowHead StartHead { get; }
		IArrowHead EndHead { get; }
		/// <summary>
		/// Both bool arguments marshal as one byte each.
		/// </summary>
		void SetHeads ( [MarshalAs ( UnmanagedType.U1 )] bool Start, [MarshalAs ( UnmanagedType.U1 )] bool End );
	}

}
