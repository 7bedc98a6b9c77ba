/*
 * Extends IClosedShape with a single Skew double.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeOctagon : IClosedShape
	{
		double Skew { get; set; }
	}

}
