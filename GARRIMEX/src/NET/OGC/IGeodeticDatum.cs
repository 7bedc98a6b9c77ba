/*
 * Names the ellipsoid and the WGS84 shift as strings. It also returns IEllipsoid and IWGS84Shift
 * objects with setters, through getters that take a one-byte reset flag.
 */
using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.OGC
{
	public interface IGeodeticDatum : IDisposable
	{
		String Description { get; set;  }
		String Ellipsoid { get; set;  }
		IEllipsoid GetEllipsoidDef([MarshalAs(UnmanagedType.U1)] Boolean bReset);
		String WGS84Shift { get; set;  }
		IWGS84Shift GetWGS84Shift([MarshalAs(UnmanagedType.U1)] Boolean bReset);
	}
}
