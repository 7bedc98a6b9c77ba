/*
 * Spread methods as sequential values 0 to 5, including separate pad_start and pad_end variants.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum gradient_spread_method
	{
		gradient_spread_method_none		= 0,
		gradient_spread_method_pad			= 1,
		gradient_spread_method_repeat		= 2,
		gradient_spread_method_reflect		= 3,
		gradient_spread_method_pad_start	= 4,
		gradient_spread_method_pad_end		= 5
	}

}
