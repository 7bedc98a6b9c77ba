/*
 * Extends IClosedShape with primary and secondary cutout doubles.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeHalfFrame : IClosedShape
	{
		double Cutout { get; set; }
		double SecondaryCutout { get; set; }

	}

}
