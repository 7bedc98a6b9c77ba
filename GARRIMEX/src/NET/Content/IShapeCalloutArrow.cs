/*
 * Extends IClosedShape with head weight, head length, thickness and box length doubles.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeCalloutArrow : IClosedShape
	{
		double HeadWeight { get; set; }
		double HeadLength { get; set; }
		double Thickness { get; set; }
		double BoxLength { get; set; }
	}

}
