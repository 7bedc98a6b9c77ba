/*
 * Extends IClosedShape with Start, Length and Depth doubles.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeBlockArc : IClosedShape
	{
		double Start { get; set; }
		double Length { get; set; }
		double Depth { get; set; }
	}

}
