/*
 * Extends IClosedShape with a single Skew double.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeChevronArrow : IClosedShape
	{
		double Skew { get; set; }
	}

}
