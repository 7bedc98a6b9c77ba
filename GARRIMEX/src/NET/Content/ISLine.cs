/*
 * Extends ISegment with two end points, read back into ref PointF arguments by GetInfo.
 */
using GARRIMEX;
using System.Drawing;

namespace GARRIMEX.NET.Content
{
	public interface ISLine : ISegment
	{
		void GetInfo ( ref PointF pt1, ref PointF pt2 );
		void SetInfo ( PointF pt1, ref PointF pt2 );

	}

}
