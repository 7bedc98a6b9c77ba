/*
 * Holds an ellipsoid description plus its semi-major axis, semi-minor axis and inverse flattening
 * as read-write doubles.
 */
using System;

namespace GARRIMEX.NET.OGC
{
	public interface IEllipsoid : IDisposable
	{
		String Description { get; set;  }
		double SemiMajorAxis { get; set;  }
		double SemiMinorAxis { get; set;  }
		double InvFlattening { get; set;  }
	}
}
