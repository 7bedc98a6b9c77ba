/*
 * Describes a coordinate reference system as a label, a named datum or a custom datum, a
 * projection type and a set of numeric parameters. GetCustomDatum takes a one-byte reset flag and
 * returns an IGeodeticDatum. Every property is a read-write double except Zone, which is a uint,
 * and the strings Label, Datum, ProjectionType and Hemisphere.
 */
using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.OGC
{
	public interface ICoordRefSystem : IDisposable
	{
		String Label { get; set;  }
		String Datum { get; set;  }
		IGeodeticDatum GetCustomDatum([MarshalAs(UnmanagedType.U1)] Boolean bReset);
		String ProjectionType { get; set;  }
		double CentralMeridian { get; set;  }
		double FalseEasting { get; set;  }
		double FalseNording { get; set;  }
		double Height { get; set;  }
		String Hemisphere { get; set;  }
		double LatitudeOne { get; set;  }
		double LatitudeTwo { get; set;  }
		double LatitudeOfTrueScale { get; set;  }
		double LongitudeOne { get; set;  }
		double LongitudeTwo { get; set;  }
		double LongitudeDownFromPole { get; set;  }
		double Orientation { get; set;  }
		double OriginHeight { get; set;  }
		double OriginLatitude { get; set;  }
		double OriginLongitude { get; set;  }
		double ScaleFactor { get; set;  }
		double StandardParallel { get; set;  }
		double StandardParallelOne { get; set;  }
		double StandardParallelTwo { get; set;  }
		uint Zone { get; set;  }
	}
}
