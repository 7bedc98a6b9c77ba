/*
 * Three-value alignment taken by IRichText.Relayout, distinct from text_align.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum text_alignment
    {
		text_alignment_left		= 1,
		text_alignment_center	= 2,
		text_alignment_right	= 3,
		
	}

}
