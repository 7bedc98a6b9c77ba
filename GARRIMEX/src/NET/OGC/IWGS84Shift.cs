/*
 * Holds a description string and seven read-write double parameters, dx through sf, for a WGS84
 * shift.
 */
using System;

namespace GARRIMEX.NET.OGC
{
	public interface IWGS84Shift : IDisposable
	{
		String Description { get; set;  }
		double dx { get; set;  }
		double dy { get; set;  }
		double dz { get; set;  }
		double rx { get; set;  }
		double ry { get; set;  }
		double rz { get; set;  }
		double sf { get; set;  }
	}
}
