/*
 * Extends IClosedShape with head weight, head length and thickness doubles.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeQuadArrow : IClosedShape
	{
		double HeadWeight { get; set; }
		double HeadLength { get; set; }
		double Thickness { get; set; }
	}

}
