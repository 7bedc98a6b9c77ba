/*
 * Vertical alignment 1 to 3, used by ITextBlock.VertAlign.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum vert_align
	{
		vert_align_top			= 1,
		vert_align_middle		= 2,
		vert_align_bottom		= 3
	}

}
