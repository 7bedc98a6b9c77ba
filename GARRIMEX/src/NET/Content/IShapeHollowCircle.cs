/*
 * Extends IClosedShape with a single Depth double.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeHollowCircle : IClosedShape
	{
		double Depth { get; set; }
	}

}
