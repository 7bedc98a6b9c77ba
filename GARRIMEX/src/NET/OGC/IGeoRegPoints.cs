/*
 * Adds a map point per index to IPointsArray. The point is read through a ref PointF and written
 * by value.
 */
using System.Drawing;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.OGC
{
	public interface IGeoRegPoints : IPointsArray
	{
		void GetMapPoint(uint idx, ref PointF pt);
		void SetMapPoint(uint idx, PointF pt);
	}
}
