/*
 * Describes one map frame: version and description strings, a matrix, registration points, a
 * neatline, and two coordinate systems from GetPCS and GetDCS. GetMatrix fills its ref argument
 * and returns a one-byte Boolean. The bAsStr flag appears on SetMatrix, GetRegistration and
 * GetNeatline.
 */
using System;
using System.Runtime.InteropServices;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.OGC
{
	public interface IMapFrame : IDisposable
	{
		String Version { get; set;  }
		String Description { get; set;  }
		[return: MarshalAs(UnmanagedType.U1)]
		Boolean GetMatrix(ref sx_matrix m);
		void SetMatrix(sx_matrix m, [MarshalAs(UnmanagedType.U1)] Boolean bAsStr);
		IGeoRegPoints GetRegistration([MarshalAs(UnmanagedType.U1)] Boolean bCreate, [MarshalAs(UnmanagedType.U1)] Boolean bAsStr);
		IPointsArray GetNeatline([MarshalAs(UnmanagedType.U1)] Boolean bCreate, [MarshalAs(UnmanagedType.U1)] Boolean bAsStr);
		ICoordRefSystem GetPCS([MarshalAs(UnmanagedType.U1)] Boolean bCreate);
		ICoordRefSystem GetDCS([MarshalAs(UnmanagedType.U1)] Boolean bCreate);
	}
}
