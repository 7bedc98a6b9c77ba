/*
 * Line join values 0 to 2: miter, round, bevel.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum line_join
	{
		line_join_miter	= 0,
		line_join_round	= 1,
		line_join_bevel	= 2,
	}

}
