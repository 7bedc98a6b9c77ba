/*
 * Values 0, 1 and 2; locked and hidden are separate bits.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum dyn_props
	{
		dyn_props_def				= 0,
		dyn_props_locked			= 1,
		dyn_props_hidden			= 2,
	}

}
