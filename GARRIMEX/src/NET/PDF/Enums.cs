/*
 * Defines the integer-backed enumerations that the PDF interfaces in this namespace take and
 * return, such as pdfa in ISaveOptions.PDFAVersionInMetadata, pades_conf in ISignature and
 * media_type in the rich media scenes and files. Many enums are plain choices, but several are bit
 * sets whose members are distinct powers of two, meant to be combined with bitwise OR and tested
 * with AND. A few of these add named masks built from those bits. Every enum uses the default int
 * type, so default(T) is 0 even where no member has that value, or where 0 names a real setting
 * rather than an unknown one.
 */
namespace GARRIMEX.NET.PDF
{

/// <summary>
/// Undefined is 0, so an unset render intent reads as undefined rather than as any of the four
/// intents.
/// </summary>
public enum RenderIntent
{
    RenderIntent_Undefined = 0,
    RenderIntent_Perceptual = 1,
    RenderIntent_RelativeColorimetric = 2,
    RenderIntent_Saturation = 3,
    RenderIntent_AbsoluteColorimetric = 4,
}

public enum activate_movie
{
    activate_movie_none = 0,
    activate_movie_play_once = 1,
    activate_movie_open = 2,
    activate_movie_repeate = 3,
    activate_movie_palindrome = 4,
}

/// <summary>
/// Each flag is a distinct power of two from 1 to 512, so flags combine with OR. No member is 0, so
/// an annotation with no flags set has no named value.
/// </summary>
public enum annot_flags
{
    annot_flags_invisible = 1,
    annot_flags_hidden = 2,
    annot_flags_print = 4,
    annot_flags_nozoom = 8,
    annot_flags_norotate = 16,
    annot_flags_noview = 32,
    annot_flags_readonly = 64,
    annot_flags_locked = 128,
    annot_flags_toggle_noview = 256,
    annot_flags_locked_contents = 512,
}

public enum annot_state
{
    annot_state_normal = 0,
    annot_state_pressed = 1,
    annot_state_rollover = 2,
}

/// <summary>
/// Each single type takes one bit, from text (1) up to reply_to (268435456), so the masks below can
/// be tested against a type with (mask &amp; type) != 0. Undefined is 0 and matches no mask.
/// </summary>
public enum annot_type
{
    annot_type_undefined = 0,
    annot_type_text = 1,
    annot_type_link = 2,
    annot_type_freetext = 4,
    annot_type_line = 8,
    annot_type_square = 16,
    annot_type_circle = 32,
    annot_type_polygon = 64,
    annot_type_polyline = 128,
    annot_type_highlight = 256,
    annot_type_underline = 512,
    annot_type_squiggly = 1024,
    annot_type_strikeout = 2048,
    annot_type_caret = 4096,
    annot_type_stamp = 8192,
    annot_type_ink = 16384,
    annot_type_popup = 32768,
    annot_type_attachment = 65536,
    annot_type_sound = 131072,
    annot_type_movie = 262144,
    annot_type_screen = 524288,
    annot_type_widget = 1048576,
    annot_type_printermark = 2097152,
    annot_type_trapnet = 4194304,
    annot_type_watermark = 8388608,
    annot_type_3D = 16777216,
    annot_type_redact = 33554432,
    annot_type_projection = 67108864,
    annot_type_richmedia = 134217728,
    annot_type_reply_to = 268435456,
    /// <summary>
    /// Ink 16384 | stamp 8192 | freetext 4 | text 1 = 24581.
    /// </summary>
    annot_comments = 24581,
    /// <summary>
    /// The comment mask plus watermark: 24581 + 8388608 = 8413189.
    /// </summary>
    annot_ext_comments = 8413189,
    /// <summary>
    /// Highlight 256 + underline 512 + squiggly 1024 + strikeout 2048 + caret 4096 = 7936, so caret
    /// is counted as text markup here.
    /// </summary>
    annot_text_markup = 7936,
    annot_shapes = 248,
    /// <summary>
    /// Sets every bit from text through ink except link (2), plus attachment, sound, redact and
    /// projection. Link, popup, screen, movie, widget, printermark, trapnet, watermark, 3D,
    /// richmedia and reply_to are not included.
    /// </summary>
    annot_markup = 100892669,
    /// <summary>
    /// Sound 131072 + movie 262144 + screen 524288 + 3D 16777216 + richmedia 134217728 = 151912448.
    /// Sound is also in annot_markup, so the two masks overlap.
    /// </summary>
    annot_multimedia = 151912448,
    /// <summary>
    /// Equals 2^28 - 1, which sets every type bit from text (1) through richmedia (134217728) but
    /// leaves out reply_to (268435456).
    /// </summary>
    annot_all = 268435455,
}

public enum barcode_data_prep
{
    barcode_data_prep_none = 0,
    barcode_data_prep_flate = 1,
}

public enum border_effect
{
    border_effect_none = 0,
    border_effect_cloudy = 1,
}

public enum border_style
{
    border_style_unknown = 0,
    border_style_solid = 1,
    border_style_dashed = 2,
    border_style_beveled = 3,
    border_style_inset = 4,
    border_style_underline = 5,
}

/// <summary>
/// Starts at 1, so default(button_type) is 0, which names no button kind.
/// </summary>
public enum button_type
{
    button_type_pushbutton = 1,
    button_type_radiobutton = 2,
    button_type_checkbox = 3,
}

public enum caret_symbol
{
    caret_symbol_none = 0,
    caret_symbol_paragraph = 1,
}

/// <summary>
/// Members are the separate bits 1, 2 and 4, and no member is 0.
/// </summary>
public enum color_mode
{
    color_mode_color = 1,
    color_mode_grayscale = 2,
    color_mode_monochrome = 4,
}

/// <summary>
/// Bit flags: content 1, composite images 2, raster images 4, fonts 8.
/// </summary>
public enum compact_objects
{
    compact_objects_none = 0,
    compact_objects_content = 1,
    compact_objects_composite_images = 2,
    compact_objects_raster_images = 4,
    compact_objects_fonts = 8,
    /// <summary>
    /// 2 | 4 | 8 = 14, every object kind except content.
    /// </summary>
    compact_objects_resources = 14,
    /// <summary>
    /// 14 | 1 = 15, all four bits.
    /// </summary>
    compact_objects_all = 15,
}

/// <summary>
/// Odd values encrypt and even values decrypt, in pairs for document, stream and string.
/// </summary>
public enum crypto_event
{
    crypto_event_encrypt_doc = 1,
    crypto_event_decrypt_doc = 2,
    crypto_event_encrypt_stream = 3,
    crypto_event_decrypt_stream = 4,
    crypto_event_encrypt_string = 5,
    crypto_event_decrypt_string = 6,
}

/// <summary>
/// Powers of two that combine into one permission set. The lowest member is 2, so a value of 0
/// holds no listed permission.
/// </summary>
public enum doc_permissions
{
    doc_permissions_full_control = 2,
    doc_permissions_normal_print = 4,
    doc_permissions_modify_content = 8,
    doc_permissions_copy_content = 16,
    doc_permissions_modify_annots = 32,
    doc_permissions_fill_form = 256,
    doc_permissions_accessibility = 512,
    doc_permissions_assemble = 1024,
    doc_permissions_quality_print = 2048,
}

/// <summary>
/// None (0) and undefined (1) are distinct values, so a check for no security must compare with
/// none specifically.
/// </summary>
public enum doc_security
{
    doc_security_none = 0,
    doc_security_undefined = 1,
    doc_security_password = 2,
    doc_security_pki = 3,
    doc_security_custom = 4,
}

/// <summary>
/// The values 1 to 3 and 11 to 13 match media_act_case member by member, so a cast between the two
/// enums keeps the same suffix.
/// </summary>
public enum e3d_act_case
{
    e3d_act_case_PO = 1,
    e3d_act_case_PV = 2,
    e3d_act_case_XA = 3,
    e3d_act_case_PC = 11,
    e3d_act_case_PI = 12,
    e3d_act_case_XD = 13,
}

public enum e3d_act_state
{
    e3d_act_state_I = 1,
    e3d_act_state_L = 2,
    e3d_act_state_U = 3,
}

public enum e3d_format
{
    e3d_format_unknown = 0,
    e3d_format_U3D = 1,
    e3d_format_PRC = 2,
}

public enum e3d_light
{
    e3d_light_scheme_artwork = 0,
    e3d_light_scheme_none = 1,
    e3d_light_scheme_white = 2,
    e3d_light_scheme_day = 3,
    e3d_light_scheme_night = 4,
    e3d_light_scheme_hard = 5,
    e3d_light_scheme_primary = 6,
    e3d_light_scheme_blue = 7,
    e3d_light_scheme_red = 8,
    e3d_light_scheme_cube = 9,
    e3d_light_scheme_cad = 10,
    e3d_light_scheme_headlamp = 11,
    /// <summary>
    /// Unknown is 12, not 0, so default(e3d_light) is artwork.
    /// </summary>
    e3d_light_scheme_unknown = 12,
}

public enum e3d_measure
{
    e3d_measure_ld3 = 0,
    e3d_measure_pd3 = 1,
    e3d_measure_ad3 = 2,
    e3d_measure_rd3 = 3,
    e3d_measure_3dc = 4,
    /// <summary>
    /// Unknown is 5, so an unset measurement type reads as ld3.
    /// </summary>
    e3d_measure_unknown = 5,
}

public enum e3d_render
{
    e3d_render_solid = 0,
    e3d_render_solid_wireframe = 1,
    e3d_render_transparent = 2,
    e3d_render_transparent_wireframe = 3,
    e3d_render_bbox = 4,
    e3d_render_transparent_bbox = 5,
    e3d_render_transparent_bbox_outline = 6,
    e3d_render_wireframe = 7,
    e3d_render_shaded_wireframe = 8,
    e3d_render_hidden_wireframe = 9,
    e3d_render_vertices = 10,
    e3d_render_shaded_vertices = 11,
    e3d_render_illustration = 12,
    e3d_render_solid_outline = 13,
    e3d_render_shaded_illustration = 14,
    /// <summary>
    /// Unknown is 15, so an unset render mode reads as solid.
    /// </summary>
    e3d_render_unknown = 15,
}

public enum e3d_view_pos
{
    e3d_view_pos_unknown = 0,
    e3d_view_pos_first = 1,
    e3d_view_pos_next = 2,
    e3d_view_pos_prev = 3,
    e3d_view_pos_last = 4,
}

public enum encryption_algorithm
{
    encryption_algorithm_none = 0,
    encryption_algorithm_rc4 = 1,
    encryption_algorithm_aes = 2,
}

/// <summary>
/// Each member's value is the key length in its name, so casting to int gives the bit count
/// directly. Unknown is 0.
/// </summary>
public enum encryption_key_length
{
    encryption_key_length_unknown = 0,
    encryption_key_length_40 = 40,
    encryption_key_length_128 = 128,
    encryption_key_length_256 = 256,
    encryption_key_length_384 = 384,
    encryption_key_length_512 = 512,
}

public enum field_activity
{
    field_activity_widget_event = 0,
    field_activity_change_value = 1,
    field_activity_format_value = 2,
    field_activity_calculate = 3,
}

/// <summary>
/// The kinds other than undefined are the single bits 1, 2, 4 and 8, so several kinds can be held
/// in one mask.
/// </summary>
public enum field_type
{
    field_type_undefined = 0,
    field_type_button = 1,
    field_type_text = 2,
    field_type_choice = 4,
    field_type_signature = 8,
}

/// <summary>
/// Bit flags 1, 2 and 4 that combine to skip several kinds of annotation at once, for example 1 | 2
/// = 3 for nonviewable and nonprintable.
/// </summary>
public enum flatten_annots
{
    flatten_annots_ignore_nonviewable = 1,
    flatten_annots_ignore_nonprintable = 2,
    flatten_annots_ignore_hidden_layer = 4,
}

public enum icon_place
{
    icon_place_none = 0,
    icon_place_without_label = 1,
    icon_place_above_label = 2,
    icon_place_below_label = 3,
    icon_place_left_of_label = 4,
    icon_place_right_of_label = 5,
    icon_place_under_label = 6,
}

public enum icon_scale
{
    icon_scale_fit = 0,
    icon_scale_shrink = 1,
    icon_scale_expand = 2,
    icon_scale_never = 3,
}

public enum impdata_options
{
    impdata_options_no_duplicates = 0,
    impdata_options_gen_ident = 1,
}

public enum label_style
{
    label_style_none = 0,
    label_style_decimal = 1,
    label_style_roman_upper = 2,
    label_style_roman_lower = 3,
    label_style_letter_upper = 4,
    label_style_letter_lower = 5,
}

/// <summary>
/// Unknown is -1, the only negative value in the file, while off is 0, so an uninitialized
/// layer_state reads as off rather than unknown.
/// </summary>
public enum layer_state
{
    layer_state_unknown = -1,
    layer_state_off = 0,
    layer_state_on = 1,
    layer_state_toggle = 2,
}

public enum line_caption
{
    line_caption_none = 0,
    line_caption_inline = 1,
    line_caption_top = 2,
}

public enum line_ending
{
    line_ending_none = 0,
    line_ending_square = 1,
    line_ending_circle = 2,
    line_ending_diamond = 3,
    line_ending_open_arrow = 4,
    line_ending_closed_arrow = 5,
    line_ending_butt = 6,
    line_ending_ropen_arrow = 7,
    line_ending_rclosed_arrow = 8,
    line_ending_slash = 9,
}

public enum linearized_part
{
    linearized_part_def = 0,
    linearized_part_length = 1,
    linearized_part_file_len = 2,
}

public enum link_highlight
{
    link_highlight_none = 0,
    link_highlight_invert = 1,
    link_highlight_outline = 2,
    link_highlight_push = 3,
}

public enum log_struct_obj
{
    log_struct_obj_mce = 1,
    log_struct_obj_mce_arr = 2,
    log_struct_obj_mcr = 3,
    log_struct_obj_pdf = 4,
    log_struct_obj_mcid = 5,
}

public enum measure_angular_unit
{
    measure_angular_unit_unknown = 0,
    measure_angular_unit_deg = 1,
    measure_angular_unit_grd = 2,
}

public enum measure_area_unit
{
    measure_area_unit_unknown = 0,
    measure_area_unit_sqm = 1,
    measure_area_unit_ha = 2,
    measure_area_unit_sqkm = 3,
    measure_area_unit_sqft = 4,
    measure_area_unit_a = 5,
    measure_area_unit_sqmi = 6,
}

public enum measure_calc
{
    measure_calc_x = 1,
    measure_calc_y = 2,
    measure_calc_distance = 3,
    measure_calc_perimeter = 4,
    measure_calc_area = 5,
    measure_calc_angle = 6,
    measure_calc_line_slope = 7,
    measure_calc_azimuth = 8,
    measure_calc_latitude = 9,
    measure_calc_longitude = 10,
}

public enum measure_fract_value
{
    measure_fract_value_as_decimal = 0,
    measure_fract_value_as_fraction = 1,
    measure_fract_value_rounded = 2,
    measure_fract_value_truncated = 3,
}

public enum measure_linear_unit
{
    measure_linear_unit_unknown = 0,
    measure_linear_unit_m = 1,
    measure_linear_unit_km = 2,
    measure_linear_unit_ft = 3,
    measure_linear_unit_usft = 4,
    measure_linear_unit_mi = 5,
    measure_linear_unit_nm = 6,
}

public enum measure_sys_type
{
    measure_sys_type_unknown = 0,
    measure_sys_type_rectilinear = 1,
    measure_sys_type_geospatial = 2,
}

public enum media_act_case
{
    media_act_case_PO = 1,
    media_act_case_PV = 2,
    media_act_case_XA = 3,
    media_act_case_PC = 11,
    media_act_case_PI = 12,
    media_act_case_XD = 13,
}

public enum media_anim
{
    media_anim_unknown = 0,
    media_anim_none = 1,
    media_anim_linear = 2,
    media_anim_oscil = 3,
}

public enum media_permission
{
    media_permission_never = 0,
    media_permission_extract = 1,
    media_permission_access = 2,
    media_permission_always = 3,
}

public enum media_type
{
    media_type_unknown = 0,
    media_type_3D = 1,
    media_type_sound = 2,
    media_type_video = 3,
    media_type_flash = 4,
}

public enum movie_operation
{
    movie_operation_play = 0,
    movie_operation_stop = 1,
    movie_operation_pause = 2,
    movie_operation_resume = 3,
}

/// <summary>
/// None is 0 and the four edges are separate bits, so edges combine, for example left 1 | top 8 =
/// 9.
/// </summary>
public enum offset_as_is
{
    offset_as_is_none = 0,
    offset_as_is_left = 1,
    offset_as_is_bottom = 2,
    offset_as_is_right = 4,
    offset_as_is_top = 8,
}

/// <summary>
/// None is a bit of its own (1) rather than 0, so it can be ORed with the other filters. A value of
/// 0 matches no member.
/// </summary>
public enum optimize_compression
{
    optimize_compression_none = 1,
    optimize_compression_ASCIIHex = 2,
    optimize_compression_ASCII85 = 4,
    optimize_compression_LZW = 8,
    optimize_compression_Flate = 16,
    optimize_compression_RLE = 32,
    optimize_compression_CCITT = 64,
    optimize_compression_JBIG2 = 128,
    optimize_compression_JPEG = 256,
    optimize_compression_JPX = 512,
}

/// <summary>
/// Bit flags 1 to 8 that combine, for example preserve_grayscale | preserve_indexed = 3.
/// </summary>
public enum optimize_cs
{
    optimize_cs_preserve_grayscale = 1,
    optimize_cs_preserve_indexed = 2,
    optimize_cs_preserve_shadings = 4,
    optimize_cs_monochrome = 8,
}

public enum optimize_dests
{
    optimize_dests_remove_broken = 1,
}

/// <summary>
/// Each removal option is its own bit from 1 to 64, so any subset is expressed by OR.
/// </summary>
public enum optimize_document
{
    optimize_document_remove_all_js_actions = 1,
    optimize_document_remove_info_and_metadata = 2,
    optimize_document_remove_embedded_print_settings = 4,
    optimize_document_remove_private_data = 8,
    optimize_document_remove_hidden_text = 16,
    optimize_document_remove_unused_fonts = 32,
    optimize_document_remove_unused_images = 64,
}

public enum optimize_fields
{
    optimize_fields_remove_broken = 1,
    optimize_fields_merge_widget = 2,
    optimize_fields_flatten = 4,
}

/// <summary>
/// Bits 1, 2, 4 and 16 that combine, for example downsample | change_dpi = 17.
/// </summary>
public enum optimize_images
{
    optimize_images_downsample = 1,
    optimize_images_recompress = 2,
    optimize_images_change_cm = 4,
    optimize_images_change_dpi = 16,
}

/// <summary>
/// Bit flags, so broken-link removal and the two replacements can be requested together as 7.
/// </summary>
public enum optimize_links
{
    optimize_links_remove_broken = 1,
    optimize_links_replace_act_goto = 2,
    optimize_links_replace_dests = 4,
}

public enum optimize_log_struct
{
    optimize_log_struct_clear = 1,
    optimize_log_struct_remove_lost_pages = 2,
}

public enum optimize_outlines
{
    optimize_outlines_remove_broken = 1,
    optimize_outlines_replace_act_goto = 2,
    optimize_outlines_replace_dests = 4,
}

public enum optimize_pages
{
    optimize_pages_tree = 1,
    optimize_pages_remove_embedded_thumbnails = 2,
}

/// <summary>
/// Returned by ISignature.GetPAdESStatus and passed to SetPAdES. Unknown is 0 and incorrect is 1,
/// so the b_ levels run from 2 to 5.
/// </summary>
public enum pades_conf
{
    pades_conf_unknown = 0,
    pades_conf_incorrect = 1,
    pades_conf_b_b = 2,
    pades_conf_b_t = 3,
    pades_conf_b_lt = 4,
    pades_conf_b_lta = 5,
}

public enum page_layout
{
    page_layout_single_page = 1,
    page_layout_one_column = 2,
    page_layout_two_pages = 3,
    page_layout_two_columns = 4,
    page_layout_two_pages_with_cover = 5,
    page_layout_two_columns_with_cover = 6,
}

/// <summary>
/// The low four bits combine, hor 1 or vert 2 with in 4 or out 8, for example vert_out = 2 | 8 =
/// 10. The directions from right (16) to right_down (128) step by 16 as one counted field, so they
/// are not ORed with each other: right 16 | right_up 32 gives 48, which is up.
/// </summary>
public enum page_trans_dir
{
    page_trans_dir_none = 0,
    page_trans_dir_hor = 1,
    page_trans_dir_vert = 2,
    page_trans_dir_in = 4,
    page_trans_dir_out = 8,
    page_trans_dir_hor_in = 5,
    page_trans_dir_hor_out = 9,
    page_trans_dir_vert_in = 6,
    page_trans_dir_vert_out = 10,
    page_trans_dir_right = 16,
    page_trans_dir_right_up = 32,
    page_trans_dir_up = 48,
    page_trans_dir_left_up = 64,
    page_trans_dir_left = 80,
    page_trans_dir_left_down = 96,
    page_trans_dir_down = 112,
    page_trans_dir_right_down = 128,
}

public enum page_transition
{
    page_transition_unknown = 0,
    page_transition_split = 1,
    page_transition_blinds = 2,
    page_transition_box = 3,
    page_transition_wipe = 4,
    page_transition_dissolve = 5,
    page_transition_glitter = 6,
    page_transition_replace = 7,
    page_transition_fly = 8,
    page_transition_push = 9,
    page_transition_cover = 10,
    page_transition_uncover = 11,
    page_transition_fade = 12,
}

/// <summary>
/// Each action kind is its own bit from 1 to 524288, so a set of accepted kinds is an OR of
/// members. None is 0.
/// </summary>
public enum pdf_action
{
    pdf_action_none = 0,
    pdf_action_goto = 1,
    pdf_action_goto_remote = 2,
    pdf_action_goto_embedded = 4,
    pdf_action_goto_thread = 8,
    pdf_action_goto_URI = 16,
    pdf_action_launch = 32,
    pdf_action_play_sound = 64,
    pdf_action_play_movie = 128,
    pdf_action_hide_annot = 256,
    pdf_action_exec_named = 512,
    pdf_action_submit_form = 1024,
    pdf_action_reset_form = 2048,
    pdf_action_import_form = 4096,
    pdf_action_exec_jscript = 8192,
    pdf_action_set_layer_state = 16384,
    pdf_action_rendition_comm = 32768,
    pdf_action_transition = 65536,
    pdf_action_goto_3D_view = 131072,
    pdf_action_richmedia_comm = 262144,
    pdf_action_goto_doc_part = 524288,
}

/// <summary>
/// Document, page, field and annotation events each take one bit from 1 to 2097152, so several
/// triggers fit in one mask. None is 0.
/// </summary>
public enum pdf_event
{
    pdf_event_none = 0,
    pdf_event_doc_open = 1,
    pdf_event_doc_close = 2,
    pdf_event_doc_before_save = 4,
    pdf_event_doc_after_save = 8,
    pdf_event_doc_before_print = 16,
    pdf_event_doc_after_print = 32,
    pdf_event_page_open = 64,
    pdf_event_page_close = 128,
    pdf_event_field_keystroke = 256,
    pdf_event_field_format = 512,
    pdf_event_field_validate = 1024,
    pdf_event_field_calculate = 2048,
    pdf_event_annot_mouse_up = 4096,
    pdf_event_annot_mouse_down = 8192,
    pdf_event_annot_mouse_enter = 16384,
    pdf_event_annot_mouse_exit = 32768,
    pdf_event_annot_get_focus = 65536,
    pdf_event_annot_lost_focus = 131072,
    pdf_event_annot_open_page = 262144,
    pdf_event_annot_close_page = 524288,
    pdf_event_annot_show_page = 1048576,
    pdf_event_annot_hide_page = 2097152,
}

/// <summary>
/// The values are not consecutive, so step through levels by name rather than by adding 1. None is
/// 0 and is the default.
/// </summary>
public enum pdfa
{
    pdfa_none = 0,
    pdfa_1a = 26,
    pdfa_1b = 27,
    pdfa_2a = 42,
    pdfa_2b = 43,
    pdfa_2u = 44,
    pdfa_3a = 58,
    pdfa_3b = 59,
    pdfa_3u = 60,
    pdfa_4e = 78,
    pdfa_4f = 79,
}

}
