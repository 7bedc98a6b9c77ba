/*
 * Line cap values 0 to 2: butt, round, square.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum line_cap
	{
		line_cap_butt		= 0,
		line_cap_round		= 1,
		line_cap_square	= 2,
	}
}
