/*
 * Extends IShapeObject directly, not IClosedShape, adding Start and Length doubles.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeArc : IShapeObject
	{
		double Start { get; set; }
		double Length { get; set; }
	}

}
