/*
 * Extends IClosedShape with a single Cutout double.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapePlaque : IClosedShape
	{
		double Cutout { get; set; }
	}

}
