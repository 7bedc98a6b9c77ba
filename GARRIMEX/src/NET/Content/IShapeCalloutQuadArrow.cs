/*
 * Declares the same four doubles as the other callout arrows, as its own interface.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeCalloutQuadArrow : IClosedShape
	{
		double HeadWeight { get; set; }
		double HeadLength { get; set; }
		double Thickness { get; set; }
		double BoxLength { get; set; }
	}

}
