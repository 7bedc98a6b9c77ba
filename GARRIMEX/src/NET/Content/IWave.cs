/*
 * Extends IClosedShape with a uint wave count and an Amplitude double.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IWave : IClosedShape
	{
		uint Waves { get; set; }
		double Amplitude { get; set; }
	}

}
