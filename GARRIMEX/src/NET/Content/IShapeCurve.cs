/*
 * Extends IShapeObject with start and end control points given as PointF.
 */
using GARRIMEX;
using System.Drawing;

namespace GARRIMEX.NET.Content
{
	public interface IShapeCurve : IShapeObject
	{
		PointF StartControlPoint { get; set; }
		PointF EndControlPoint { get; set; }

	}

}
