/*
 * Extends IClosedShape with HeadLength and Thickness doubles.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeNotchedArrow : IClosedShape
	{
		double HeadLength { get; set; }
		double Thickness { get; set; }
	}

}
