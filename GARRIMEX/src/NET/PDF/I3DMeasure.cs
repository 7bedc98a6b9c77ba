/*
 * Disposable holder of an e3d_measure Style and a Name string.
 */
using System;

namespace GARRIMEX.NET.PDF
{
	public interface I3DMeasure : IDisposable
	{
		e3d_measure Style { get; set;  }
		String Name { get; set;  }
	}
}
