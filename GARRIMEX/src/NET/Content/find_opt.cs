/*
 * Search options as power-of-two flags from 1 to 256, with 0 as the default where no bit is set.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum find_opt
	{
		find_opt_def					= 0,
		find_opt_atomic_comp			= 1,
		find_opt_underlay_comp			= 2,
		find_opt_atomic_group			= 4,
		find_opt_underlay_group		= 8,
		find_opt_reverse_find			= 16,
		find_opt_entire_rect			= 32,
		find_opt_ignore_locked		= 64,
		find_opt_smart_text			= 128,
		find_opt_smart_line			= 256
	}

}
