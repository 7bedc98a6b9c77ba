/*
 * Segment kinds numbered 1 to 5, returned by ISegment.Type.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum segment_type
	{
		segment_type_line		= 1,
		segment_type_sline		= 2,
		segment_type_bezier	= 3,
		segment_type_qbezier	= 4,
		segment_type_arc		= 5,
	}

}
