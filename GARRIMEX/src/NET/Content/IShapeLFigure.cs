/*
 * Extends IClosedShape with primary and secondary cutout doubles, like the half frame.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeLFigure : IClosedShape
	{
		double Cutout { get; set; }
		double SecondaryCutout { get; set; }
	}

}
