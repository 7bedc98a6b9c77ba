/*
 * Extends IClosedShape with a single Skew double, as the bevel does.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeCube : IClosedShape
	{
		double Skew { get; set; }
	}

}
