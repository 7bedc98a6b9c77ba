/*
 * Conversion options as seven distinct power-of-two flags from 1 to 64, so they can be ORed
 * together.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum conv_options
	{
		conv_options_auto_groups		= 1,
		conv_options_sep_text			= 2,
		conv_options_recover_props		= 4,
		conv_options_backup_props		= 8,
		conv_options_mark_groups		= 16,
		conv_options_comp_fonts		= 32,
		conv_options_bidi_text		= 64
	}

}
