/*
 * Even-odd is 0; non-zero is the single bit 0x01000000.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum fill_rule
	{
		fill_rule_even_odd		= 0,
		fill_rule_non_zero		= unchecked ( ( int ) 0x01000000 ),
	}
}
