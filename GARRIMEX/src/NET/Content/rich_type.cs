/*
 * Rich object kinds; blank is 0 and every other value is a distinct bit.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum rich_type
	{
		rich_type_blank				= 0,
		rich_type_group				= 1,
		rich_type_vector				= 2,
		rich_type_raster				= 4,
		rich_type_text					= 8,
		rich_type_composite			= 0x10
	}

}
