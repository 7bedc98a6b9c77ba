/*
 * Underline choice: 0 for none, 1 for single.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum text_underline
	{
		text_underline_none		= 0,
		text_underline_single		= 1,
	}

}
