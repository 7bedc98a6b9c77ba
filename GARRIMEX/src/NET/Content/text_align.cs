/*
 * Horizontal alignment 1 to 4; ITextBlock.TextAlign uses this type.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum text_align
	{
		text_align_left			= 1,
		text_align_center		= 2,
		text_align_right		= 3,
		text_align_justify		= 4
	}

}
