/*
 * Declares the same four doubles as IShapeCalloutArrow, under a separate interface.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeCalloutLRArrow : IClosedShape
	{
		double HeadWeight { get; set; }
		double HeadLength { get; set; }
		double Thickness { get; set; }
		double BoxLength { get; set; }
	}

}
