/*
 * Arrow head forms numbered 1 to 7; zero is not a member.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum arrow_head
	{
		arrow_head_simple			= 1,
		arrow_head_stealth			= 2,
		arrow_head_open			= 3,
		arrow_head_square			= 4,
		arrow_head_diamond			= 5,
		arrow_head_circle			= 6,
		arrow_head_butt			= 7,
	}

}
