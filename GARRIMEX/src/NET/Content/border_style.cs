/*
 * Border line patterns numbered 1 to 5, with no zero member.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum border_style
	{
		border_style_solid			= 1,
		border_style_dot			= 2,
		border_style_dash			= 3,
		border_style_dash_dot		= 4,
		border_style_dash_dot_dot	= 5,
	}

}
