/*
 * Extends IClosedShape with a corners_type layout and two corner size doubles.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeRect : IClosedShape
	{
		corners_type Corners { get; set; }
		double CornerSize { get; set; }
		double SecondaryCornerSize { get; set; }
	}

}
