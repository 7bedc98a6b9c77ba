/*
 * Extends IClosedShape with a single Cutout double.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeCross : IClosedShape
	{
		double Cutout { get; set; }
	}

}
