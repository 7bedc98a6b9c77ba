/*
 * Extends IClosedShape with a single Fullness double.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeMoon : IClosedShape
	{
		double Fullness { get; set; }
	}

}
