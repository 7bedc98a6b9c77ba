/*
 * Declares plain integer enumerations for the PDF layer: validation messages, content removal,
 * multimedia renditions, signatures, annotation icons, form submission and viewer interface
 * options. None of them carries behaviour, so meaning comes only from the numeric values. Some
 * sets are bit masks whose members each take a distinct bit and are OR-ed together. Others are
 * ordinal codes that are compared rather than combined. pdfa_mess packs a severity category in
 * bits 12 to 15 and a message code in bits 0 to 11, and supplies one mask member for each part.
 */
namespace GARRIMEX.NET.PDF
{
	using System;
	using System.IO;
	using System.Windows;

	using GARRIMEX.NET.Graphics;
	using GARRIMEX.NET.XHTML;
	using GARRIMEX.NET.Content;
	using GARRIMEX.NET.Viewer;

	/// <summary>Represents a PDF message.</summary>
	public enum pdfa_mess
	{
		/// <summary>
		/// The severity bits sit at 0x1000, 0x2000 and 0x4000, above every message code listed
		/// below, which all lie between 0x1 and 0x48.
		/// </summary>
		pdfa_mess_info = 0x1000,

		pdfa_mess_warn = 0x2000,

		pdfa_mess_error = 0x4000,

		/// <summary>
		/// Masks the severity part. For example, pdfa_mess_error | pdfa_mess_font_embedding is
		/// 0x401D, and 0x401D AND 0xF000 gives 0x4000, the error category.
		/// </summary>
		pdfa_mess_cat = 0xF000,

		/// <summary>
		/// Message codes start at 1, so a code part of zero matches no named message.
		/// </summary>
		pdfa_mess_begin = 0x1,

		pdfa_mess_end = 0x2,

		pdfa_mess_security = 0x3,

		pdfa_mess_version = 0x4,

		pdfa_mess_doc_id = 0x5,

		pdfa_mess_doc_actions = 0x6,

		pdfa_mess_optional_content = 0x7,

		pdfa_mess_need_appearances = 0x8,

		pdfa_mess_field_actions = 0x9,

		pdfa_mess_annot_appearance = 0xA,

		pdfa_mess_portfolio = 0xB,

		pdfa_mess_emb_files = 0xC,

		pdfa_mess_xfa = 0xD,

		pdfa_mess_mark_info = 0xE,

		pdfa_mess_java_script = 0xF,

		pdfa_mess_lang = 0x10,

		pdfa_mess_struct_tree = 0x11,

		pdfa_mess_output_intents = 0x12,

		pdfa_mess_annot_type = 0x13,

		pdfa_mess_action_type = 0x14,

		pdfa_mess_widget_actions = 0x15,

		pdfa_mess_annot_opacity = 0x16,

		pdfa_mess_annot_flags = 0x17,

		pdfa_mess_page_actions = 0x18,

		pdfa_mess_image_alternates = 0x19,

		pdfa_mess_image_opi = 0x1A,

		pdfa_mess_image_interpolate = 0x1B,

		pdfa_mess_rendering_intent = 0x1C,

		pdfa_mess_font_embedding = 0x1D,

		pdfa_mess_xobject_opi = 0x1E,

		pdfa_mess_xobject_ps = 0x1F,

		pdfa_mess_xobject_ref = 0x20,

		pdfa_mess_smask = 0x21,

		pdfa_mess_transparency = 0x22,

		pdfa_mess_jpx_compression = 0x23,

		pdfa_mess_lzw_compression = 0x24,

		pdfa_mess_crypt_filter = 0x25,

		pdfa_mess_external_stream = 0x26,

		pdfa_mess_perms = 0x27,

		pdfa_mess_blend_mode = 0x28,

		pdfa_mess_glyph_widths = 0x29,

		pdfa_mess_font_cidset = 0x2A,

		pdfa_mess_font_tounicode = 0x2B,

		pdfa_mess_page_userunit = 0x2C,

		pdfa_mess_missing_glyph = 0x2D,

		pdfa_mess_struct_type = 0x2E,

		pdfa_mess_struct_lang = 0x2F,

		pdfa_mess_embedded_files = 0x30,

		pdfa_mess_renditions = 0x31,

		pdfa_mess_alternate_presentations = 0x32,

		pdfa_mess_page_pressteps = 0x33,

		pdfa_mess_file_association = 0x34,

		pdfa_mess_font_descriptor = 0x35,

		pdfa_mess_glyph_widths_font = 0x36,

		pdfa_mess_device_cmyk = 0x37,

		pdfa_mess_image_color_space = 0x38,

		pdfa_mess_image_bpc = 0x39,

		pdfa_mess_image_mask = 0x3A,

		pdfa_mess_font_charset = 0x3B,

		pdfa_mess_invalidate_sign = 0x3C,

		pdfa_mess_unknown_charcode = 0x3D,

		pdfa_mess_outline = 0x3E,

		pdfa_mess_metadata = 0x3F,

		pdfa_mess_overprint = 0x40,

		pdfa_mess_file_spec = 0x41,

		pdfa_mess_change_font_type = 0x42,

		pdfa_mess_dif_colorants = 0x43,

		pdfa_mess_font_cmap_name = 0x44,

		pdfa_mess_cid2gid_name = 0x45,

		pdfa_mess_ext_gstate = 0x46,

		pdfa_mess_font_prop = 0x47,

		pdfa_mess_doc_info = 0x48,

		/// <summary>
		/// Masks the message code in the low 12 bits: 0x401D AND 0x0FFF gives 0x1D, which is
		/// pdfa_mess_font_embedding. It is a mask rather than a message code.
		/// </summary>
		pdfa_mess_type = 0x0FFF,
	}

	/// <summary>Represents a picture find options.</summary>
	public enum pict_find_opt
	{
		/// <summary>
		/// Zero is the default option, and pict_find_opt_entire_img is the only other value, bit
		/// 0x1.
		/// </summary>
		pict_find_opt_def = 0x0,

		pict_find_opt_entire_img = 0x1,
	}

	/// <summary>Selects a default view mode of a document's collection.</summary>
	public enum portfolio_view
	{
		/// <summary>
		/// Zero marks an unknown view, and the named view modes run from 1 to 4.
		/// </summary>
		portfolio_view_unknown = 0x0,

		portfolio_view_details = 0x1,

		portfolio_view_tile = 0x2,

		portfolio_view_hidden = 0x3,

		portfolio_view_navigator = 0x4,
	}

	/// <summary>Represents a type of raw object.</summary>
	public enum raw_type
	{
		/// <summary>
		/// Zero is kept for an unrecognised object, and the seven object kinds run from 1 to 7.
		/// </summary>
		raw_type_unknown = 0x0,

		/// <summary>Name object type.</summary>
		raw_type_name = 0x1,

		/// <summary>String object type.</summary>
		raw_type_str = 0x2,

		/// <summary>Number object type.</summary>
		raw_type_num = 0x3,

		/// <summary>Boolean object type.</summary>
		raw_type_bool = 0x4,

		/// <summary>Dictionary object type.</summary>
		raw_type_dict = 0x5,

		/// <summary>Array object type.</summary>
		raw_type_array = 0x6,

		/// <summary>Stream object type.</summary>
		raw_type_stream = 0x7,
	}

	/// <summary>Represents a document remove item flags.</summary>
	public enum rem_cont
	{
		/// <summary>
		/// Each member is its own bit, so a removal request is an OR of flags; for example, main
		/// back rect plus all images is 0x0041.
		/// </summary>
		rem_cont_main_back_rect = 0x0001,

		rem_cont_main_back_image = 0x0002,

		rem_cont_back_filled_rects = 0x0004,

		rem_cont_back_images = 0x0008,

		rem_cont_all_filled_pathes = 0x0010,

		rem_cont_all_stroked_pathes = 0x0020,

		rem_cont_all_images = 0x0040,

		rem_cont_all_text = 0x0080,

		rem_cont_hidden_text = 0x0100,

		rem_cont_unused_fonts = 0x0200,

		rem_cont_unused_xobjects = 0x0400,

		/// <summary>
		/// Crop at 0x1000 and fully at 0x10000 lie outside the 0x0001 to 0x0400 range of
		/// content-kind bits, so they can be tested apart from them.
		/// </summary>
		rem_cont_crop = 0x1000,

		rem_cont_fully = 0x10000,
	}

	/// <summary>Represents an aspect ratio.</summary>
	public enum rendition_fit
	{
		/// <summary>
		/// Ordinal values from 1 to 5 rather than bits, and there is no zero member.
		/// </summary>
		rendition_fit_meet = 0x1,

		rendition_fit_slice = 0x2,

		rendition_fit_fill = 0x3,

		rendition_fit_scroll = 0x4,

		rendition_fit_hidden = 0x5,
	}

	/// <summary>Represents a player's monitor type.</summary>
	public enum rendition_mon
	{
		/// <summary>
		/// The monitor selectors are ordinals from 0 to 6, and rendition_mon_unknown follows them
		/// at 7.
		/// </summary>
		rendition_mon_largest_sect = 0x0,

		rendition_mon_smallest_sect = 0x1,

		rendition_mon_primary = 0x2,

		rendition_mon_greatest_depth = 0x3,

		rendition_mon_greatest_size = 0x4,

		rendition_mon_greatest_height = 0x5,

		rendition_mon_greatest_width = 0x6,

		rendition_mon_unknown = 0x7,
	}

	/// <summary>Represents a rendition operation code.</summary>
	public enum rendition_op
	{
		/// <summary>
		/// The four commands take 0 to 3, while none and unknown sit at 0x20 and 0x21, outside that
		/// range, so a test such as value &lt;= 3 separates the commands from them.
		/// </summary>
		rendition_op_play = 0x0,

		rendition_op_stop = 0x1,

		rendition_op_pause = 0x2,

		rendition_op_resume = 0x3,

		rendition_op_none = 0x20,

		rendition_op_unknown = 0x21,
	}

	/// <summary>Represents a binding of embedded player windows.</summary>
	public enum rendition_win
	{
		/// <summary>
		/// Ordinal window bindings from 0 to 3, with float as the zero value.
		/// </summary>
		rendition_win_float = 0x0,

		rendition_win_full_scr = 0x1,

		rendition_win_hidden = 0x2,

		rendition_win_annot_rect = 0x3,
	}

	/// <summary>Selects user-interface elements to display in a viewer.</summary>
	public enum rendition_winopt
	{
		/// <summary>
		/// Bit flags: the title options take 0x1 and 0x2, the resize options take 0x10 and 0x20,
		/// and zero means none; for example, titlebar | free_resize is 0x21.
		/// </summary>
		rendition_winopt_none = 0x0,

		rendition_winopt_titlebar = 0x1,

		rendition_winopt_title_controls = 0x2,

		rendition_winopt_prop_resize = 0x10,

		rendition_winopt_free_resize = 0x20,
	}

	/// <summary>Represents a player's window position type.</summary>
	public enum rendition_winpos1
	{
		/// <summary>
		/// Ordinal position references from 0 to 3.
		/// </summary>
		rendition_winpos1_docwin = 0x0,

		rendition_winpos1_appwin = 0x1,

		rendition_winpos1_desktop = 0x2,

		rendition_winpos1_monitor = 0x3,
	}

	/// <summary>Represents a player's window position.</summary>
	public enum rendition_winpos2
	{
		/// <summary>
		/// The nine positions form a 3 by 3 grid with value = row × 3 + column, where rows are
		/// upper, center, lower and columns are left, center, right. For example, LC is row 2,
		/// column 1, which gives 7.
		/// </summary>
		rendition_winpos2_UL = 0x0,

		rendition_winpos2_UC = 0x1,

		rendition_winpos2_UR = 0x2,

		rendition_winpos2_CL = 0x3,

		rendition_winpos2_C = 0x4,

		rendition_winpos2_CR = 0x5,

		rendition_winpos2_LL = 0x6,

		rendition_winpos2_LC = 0x7,

		rendition_winpos2_LR = 0x8,
	}

	/// <summary>Represents a player's window resizing behavior.</summary>
	public enum rendition_winpos3
	{
		/// <summary>
		/// Ordinal values from 0 to 2, with none as zero.
		/// </summary>
		rendition_winpos3_none = 0x0,

		rendition_winpos3_resize = 0x1,

		rendition_winpos3_non_viable = 0x2,
	}

	/// <summary>Represents a review state.</summary>
	public enum review_state
	{
		/// <summary>
		/// Zero is none, and the four review outcomes follow as 1 to 4.
		/// </summary>
		review_state_none = 0x0,

		review_state_accepted = 0x1,

		review_state_rejected = 0x2,

		review_state_cancelled = 0x3,

		review_state_completed = 0x4,
	}

	/// <summary>Represents a signature's digest method.</summary>
	public enum signature_digest
	{
		/// <summary>
		/// Zero is unknown, and the digest algorithms follow as 1 to 5 in the order listed.
		/// </summary>
		signature_digest_unknown = 0x0,

		signature_digest_md5 = 0x1,

		signature_digest_sha1 = 0x2,

		signature_digest_sha256 = 0x3,

		signature_digest_sha384 = 0x4,

		signature_digest_sha512 = 0x5,
	}

	/// <summary>Represents a signature's format.</summary>
	public enum signature_format
	{
		/// <summary>
		/// Zero is unknown, and the formats follow as ordinals from 1 to 5.
		/// </summary>
		signature_format_unknown = 0x0,

		signature_format_x509 = 0x1,

		signature_format_pkcs7 = 0x2,

		signature_format_pkcs7d = 0x3,

		signature_format_CAdESd = 0x4,

		signature_format_rfc3161 = 0x5,
	}

	/// <summary>Represents a signature's status.</summary>
	public enum signature_status
	{
		/// <summary>
		/// Ordinal status codes: zero is unknown, and unsigned at 1 is a separate value from
		/// invalid at 2.
		/// </summary>
		signature_status_unknown = 0x0,

		signature_status_unsigned = 0x1,

		signature_status_invalid = 0x2,

		signature_status_valid_for_revision = 0x3,

		signature_status_valid = 0x4,

		signature_status_certified = 0x5,

		signature_status_certified_and_changed = 0x6,
	}

	/// <summary>Represents predefined sound icons.</summary>
	public enum sound_icon
	{
		/// <summary>
		/// Custom is zero, and the predefined icons take 1 and 2.
		/// </summary>
		sound_icon_custom = 0x0,

		sound_icon_speaker = 0x1,

		sound_icon_mic = 0x2,
	}

	/// <summary>Represents predefined stamp icons.</summary>
	public enum stamp_icon
	{
		/// <summary>
		/// Written in decimal: custom is 0, and the 18 predefined stamps take 1 to 18.
		/// </summary>
		stamp_icon_custom = 0,

		stamp_icon_approved = 1,

		stamp_icon_experimental = 2,

		stamp_icon_not_approved = 3,

		stamp_icon_as_is = 4,

		stamp_icon_expired = 5,

		stamp_icon_not_for_public_release = 6,

		stamp_icon_confidential = 7,

		stamp_icon_final = 8,

		stamp_icon_sold = 9,

		stamp_icon_departmental = 10,

		stamp_icon_for_comment = 11,

		stamp_icon_top_secret = 12,

		stamp_icon_draft = 13,

		stamp_icon_for_public_release = 14,

		stamp_icon_completed = 15,

		stamp_icon_information_only = 16,

		stamp_icon_preliminary_results = 17,

		stamp_icon_void = 18,
	}

	/// <summary>Represents predefined sticky icons.</summary>
	public enum sticky_icon
	{
		/// <summary>
		/// Custom is zero, and the fifteen predefined icons take 0x1 to 0xF.
		/// </summary>
		sticky_icon_custom = 0x0,

		sticky_icon_comment = 0x1,

		sticky_icon_key = 0x2,

		sticky_icon_note = 0x3,

		sticky_icon_help = 0x4,

		sticky_icon_new_paragraph = 0x5,

		sticky_icon_paragraph = 0x6,

		sticky_icon_insert = 0x7,

		sticky_icon_check = 0x8,

		sticky_icon_circle = 0x9,

		sticky_icon_cross = 0xA,

		sticky_icon_star = 0xB,

		sticky_icon_rarrow = 0xC,

		sticky_icon_uarrow = 0xD,

		sticky_icon_ularrow = 0xE,

		sticky_icon_rpointer = 0xF,
	}

	/// <summary>Represents a submit format.</summary>
	public enum submit_format
	{
		/// <summary>
		/// Ordinal formats from 1 to 4, with no zero member.
		/// </summary>
		submit_format_fdf = 0x1,

		submit_format_pdf = 0x2,

		submit_format_xfdf = 0x3,

		submit_format_html = 0x4,
	}

	/// <summary>Represents submit options.</summary>
	public enum submit_options
	{
		/// <summary>
		/// Bit flags combined with OR; for example, exc_list | get_method is 0x5.
		/// </summary>
		submit_options_exc_list = 0x1,

		submit_options_empty_fields = 0x2,

		submit_options_get_method = 0x4,

		submit_options_coordinates = 0x8,

		submit_options_append_save = 0x10,

		submit_options_annotations = 0x20,

		submit_options_user_only = 0x40,

		submit_options_no_path = 0x80,

		submit_options_embed_form = 0x100,

		/// <summary>
		/// The embed_stamp and embed_sound bits sit at 0x10000 and 0x20000, above the low 16 bits
		/// used by the earlier options.
		/// </summary>
		submit_options_embed_stamp = 0x10000,

		submit_options_embed_sound = 0x20000,
	}

	/// <summary>Represents a text alignment.</summary>
	public enum text_alignment
	{
		/// <summary>
		/// Ordinals from 0 to 2, so default(text_alignment) is left.
		/// </summary>
		text_alignment_left = 0x0,

		text_alignment_center = 0x1,

		text_alignment_right = 0x2,
	}

	/// <summary>Signature timestamp signature.</summary>
	public enum timestamp_status
	{
		/// <summary>
		/// Zero is unknown, kept as a separate value from none at 1.
		/// </summary>
		timestamp_status_unknown = 0x0,

		timestamp_status_none = 0x1,

		timestamp_status_invalid = 0x2,

		timestamp_status_valid = 0x3,
	}

	/// <summary>Selects user-interface elements to display in a viewer.</summary>
	public enum ui_options
	{
		/// <summary>
		/// Bit flags, with zero selecting none; for example, outlines | thumbs | toolbar is 0x43.
		/// </summary>
		ui_options_none = 0x0,

		ui_options_outlines = 0x1,

		ui_options_thumbs = 0x2,

		ui_options_layers = 0x4,

		ui_options_attachments = 0x8,

		ui_options_doc_title = 0x10,

		ui_options_menu = 0x20,

		ui_options_toolbar = 0x40,

		ui_options_nav_elements = 0x80,

		ui_options_fit_window = 0x100,

		ui_options_center_window = 0x200,

		ui_options_full_screen = 0x400,
	}

	/// <summary>Represents an XFA flag.</summary>
	public enum xfa_flags
	{
		/// <summary>
		/// Zero means no flag, and use is the single bit 0x1.
		/// </summary>
		xfa_flags_none = 0x0,

		xfa_flags_use = 0x1,
	}

	/// <summary>Represents an XFA status.</summary>
	public enum xfa_status
	{
		/// <summary>
		/// Zero is none, and static and dynamic follow as 1 and 2.
		/// </summary>
		xfa_status_none = 0x0,

		xfa_status_static = 0x1,

		xfa_status_dynamic = 0x2,
	}
}
