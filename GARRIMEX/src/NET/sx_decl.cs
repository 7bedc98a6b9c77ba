/*
 * Declares document-level interfaces and the value types they share. The interfaces cover page
 * counting, outlines, bitmap and text export, text comparison, plain-text documents, text regions,
 * time stamps and trusted certificates, plus a delegate for viewer events. Option arguments are
 * raw uint words, and the enums hold the codes. Apart from a zero default, plain_text, search_opt,
 * combine, sx_cert_ku and text_comp_opt give each member one bit so members can be ORed, while
 * enums such as print_page_set or recognize_bb count up and name one choice each. The structs
 * carry no layout attribute, so as C# structs their fields are laid out in declaration order.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET {

public interface ISimpleDocument : IBaseDocument {
    uint Pages {
        get;
    }

    IOutlineItem get_Outline();

    IOutlineItem FindOutlineItem(uint page);

    void ResolveLinks(uint opt);

    /// <summary>
    /// start and end bound a page range, backColor is given as byte RGBA, and uDPI is the output
    /// resolution.
    /// </summary>
    GARRIMEX.NET.Graphics.IBitmapData CopyToBitmap(sx_color_i_rgba backColor, uint uDPI, uint opt, uint annots, uint start, uint end);

    string GetPlainText(uint opt, uint start, uint end);
}

/// <summary>
/// The bool prim picks the primary side when true and the secondary side when false. Blocks counted
/// by GetNumBlocks are read with GetBlockInfo.
/// </summary>
public interface ITextCompare : IDisposable {
    text_comp Compare(uint prim, uint sec, uint opt);

    uint GetNumBlocks([MarshalAs(UnmanagedType.U1)] bool prim);

    text_block GetBlockInfo(uint block, [MarshalAs(UnmanagedType.U1)] bool prim);

    IPlainTextMarkup GetTextMarkup([MarshalAs(UnmanagedType.U1)] bool prim);

    uint GetSimilarPage(uint page, [MarshalAs(UnmanagedType.U1)] bool prim);
}

/// <summary>
/// SetText reads the text from a stream together with page_props, and bFormatted travels as one
/// byte.
/// </summary>
public interface ITextDocument : IBaseDocument {
    void SetTextFont(string FontFamily, uint weight, uint style, uint stretch, double size);

    void SetText(ISequentialStream pText, page_props props, [MarshalAs(UnmanagedType.U1)] bool bFormatted,
                 uint Reserved);

    void SetTextColor(sx_color color);
}

/// <summary>
/// GetChar returns a 16-bit short per index, and GetQuad fills an sx_quad of four points for the
/// same index. GetText and GetSelection take a start and an end index.
/// </summary>
public interface ITextRegion : IDisposable {
    uint Count {
        get;
    }

    short GetChar(uint uIndex);

    void GetQuad(uint uIndex, ref sx_quad quad);

    string GetText(uint uStart, uint uEnd);

    GARRIMEX.NET.Graphics.IRegion GetSelection(uint uStart, uint uEnd);
}

/// <summary>
/// An implementation gets a request stream and a response stream and reports the outcome as a
/// one-byte bool.
/// </summary>
public interface ITimeStampProvider {
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTimeStamp(ISequentialStream pTSRequest, ISequentialStream pTSResponse);
}

/// <summary>
/// Load and Save pair a stream with a password, and Item and Remove take an index below Count.
/// SignHash takes hfmt and sfmt as raw uint codes.
/// </summary>
public interface ITrustedIdentities {
    uint Count {
        get;
    }

    ICryptoCert Item(uint ind);

    [return: MarshalAs(UnmanagedType.U1)]
    bool Find(ICryptoCert pCert);

    void Add(ICryptoCert pCert);

    void Remove(uint ind);

    void Load(ISequentialStream pStore, string sPass);

    void Save(ISequentialStream pStore, string sPass);

    void SetTSProvider(string sURL, ITimeStampProvider pProv);

    void SetSignProvider(ISignatureProvider pProv);

    void SignHash(ISequentialStream pHash, ISequentialStream pSignData, ICryptoCert pCert, uint hfmt, uint sfmt);
}

public delegate void IViewerEvents(GARRIMEX.NET.Viewer.IViewerEvent ve);

/// <summary>
/// LangCode2_unk is 0, which is also what default(LangCode2) gives. Every other member has its own
/// distinct value.
/// </summary>
public enum LangCode2 : int {
    LangCode2_unk = 0x0000,
    LangCode2_bg = 0x6267,
    LangCode2_bs = 0x6273,
    LangCode2_hr = 0x6872,
    LangCode2_cs = 0x6373,
    LangCode2_da = 0x6461,
    LangCode2_de = 0x6465,
    LangCode2_en = 0x656E,
    LangCode2_el = 0x656C,
    LangCode2_et = 0x6574,
    LangCode2_fi = 0x6669,
    LangCode2_fr = 0x6672,
    LangCode2_he = 0x6865,
    LangCode2_hu = 0x6875,
    LangCode2_ga = 0x6761,
    LangCode2_is = 0x6973,
    LangCode2_it = 0x6974,
    LangCode2_ja = 0x6A61,
    LangCode2_ko = 0x6B6F,
    LangCode2_lb = 0x6C62,
    LangCode2_lt = 0x6C74,
    LangCode2_lv = 0x6C76,
    LangCode2_mk = 0x6D6B,
    LangCode2_mt = 0x6D74,
    LangCode2_nl = 0x6E6C,
    LangCode2_no = 0x6E6F,
    LangCode2_pl = 0x706C,
    LangCode2_pt = 0x7074,
    LangCode2_ro = 0x726F,
    LangCode2_ru = 0x7275,
    LangCode2_sr = 0x7372,
    LangCode2_sk = 0x736B,
    LangCode2_sl = 0x736C,
    LangCode2_es = 0x6573,
    LangCode2_sv = 0x7376,
    LangCode2_tr = 0x7472,
    LangCode2_uk = 0x756B,
    LangCode2_zh = 0x7A68,
}

/// <summary>
/// The members form two bit ranges, 0x0001–0x0040 and 0x1000–0x10000, so one mask can combine them.
/// The top flag needs 17 bits but still fits in int.
/// </summary>
public enum combine : int {
    combine_named_dests = 0x0001,
    combine_outlines = 0x0002,
    combine_form_fields = 0x0004,
    combine_layers = 0x0008,
    combine_links = 0x0010,
    combine_log_struct = 0x0020,
    combine_jscript = 0x0040,
    combine_emb_unk_fonts = 0x1000,
    combine_emb_win_fonts = 0x2000,
    combine_flatten_at = 0x4000,
    combine_preserve_layers = 0x8000,
    combine_xps_fail_vect_text = 0x10000,
}

/// <summary>
/// These codes are not flags. They fall in three runs, 0x01–0x0F, 0x32–0x35 and 0x46–0x47, with
/// unused values between.
/// </summary>
public enum doc_event : int {
    doc_event_dest_doc = 0x01,
    doc_event_clear_doc = 0x02,
    doc_event_mod_doc = 0x03,
    doc_event_pre_load = 0x04,
    doc_event_post_load = 0x05,
    doc_event_pre_save = 0x06,
    doc_event_post_save = 0x07,
    doc_event_pre_print = 0x08,
    doc_event_post_print = 0x09,
    doc_event_new_page = 0x0A,
    doc_event_del_page = 0x0B,
    doc_event_move_page = 0x0C,
    doc_event_resize_page = 0x0D,
    doc_event_req_rc_page = 0x0E,
    doc_event_upd_rc_page = 0x0F,
    doc_event_req_rc_img = 0x32,
    doc_event_upd_rc_img = 0x33,
    doc_event_form_field = 0x34,
    doc_event_cjk_font = 0x35,
    doc_event_new_doc = 0x46,
    doc_event_del_doc = 0x47,
}

public enum emulate_js : int {
    emulate_js_ok = 0x00,
    emulate_js_no_act = 0x01,
    emulate_js_not_std = 0x02,
    emulate_js_gt = 0x03,
    emulate_js_gt_lt = 0x04,
    emulate_js_lt = 0x05,
    emulate_js_val = 0x06,
    emulate_js_date = 0x07,
}

/// <summary>
/// INVALID_INDEX is -1, while page parameters in these interfaces are uint. An unchecked cast of -1
/// to uint gives 0xFFFFFFFF.
/// </summary>
public enum page_index : int {
    INVALID_INDEX = -1,
}

/// <summary>
/// Six doubles in declaration order: width and height, then the left, top, right and bottom values.
/// </summary>
public struct page_props {
    public double width;
    public double height;
    public double left;
    public double top;
    public double right;
    public double bottom;
}

public enum plain_text : int {
    plain_text_default = 0x0000,
    plain_text_skip_hidden = 0x0010,
    plain_text_consider_ligatures = 0x0020,
    plain_text_unix_line_feed = 0x0040,
    plain_text_skip_present_forms = 0x0080,
    plain_text_simulate_spaces = 0x0100,
    plain_text_simulate_tabs = 0x0200,
    plain_text_simulate_lines = 0x0400,
    plain_text_skip_overlapped_chars = 0x0800,
    plain_text_sort_line_left2right = 0x1000,
    plain_text_sort_lines_top2bottom = 0x2000,
    plain_text_sort_bidi_chars = 0x4000,
    plain_text_enable_clipping = 0x8000,
    plain_text_viewer_conform = 0x10000,
}

public enum print_content_as : int {
    print_content_as_is = 0x00,
    print_content_as_text2curves = 0x01,
    print_content_as_bitmap = 0x02,
    print_content_with_ttf = 0x03,
}

public enum print_page_scale : int {
    print_page_scale_orig = 0x00,
    print_page_scale_fit4print = 0x01,
    print_page_scale_shrink4print = 0x02,
    print_page_scale_fit2sheet = 0x03,
    print_page_scale_shrink2sheet = 0x04,
}

public enum print_page_set : int {
    print_page_set_all = 0x00,
    print_page_set_odd = 0x01,
    print_page_set_even = 0x02,
    print_page_set_range = 0x03,
    print_simulate_duplex_part1 = 0x04,
    print_simulate_duplex_part2 = 0x05,
}

/// <summary>
/// These are sequential codes, not bits: 3 equals 1|2, so ORing two members yields a third.
/// </summary>
public enum recognize_bb : int {
    recognize_bb_def = 0x00,
    recognize_bb_ignore_bounds = 0x01,
    recognize_bb_ignore_clipping = 0x02,
    recognize_bb_pass_hidden_layers = 0x03,
    recognize_bb_pass_all_layers = 0x04,
}

public enum replace_opt : int {
    replace_opt_reset_font = 0x01,
}

public enum search_opt : int {
    search_opt_case_sensitive = 0x01,
    search_opt_whole_word = 0x02,
    search_opt_reg_ex = 0x04,
    search_opt_consider_text_opt = 0x08,
    search_opt_consider_ligatures = 0x20,
}

/// <summary>
/// Twelve doubles: a 3×3 block from m11 to m33, followed by dx, dy and dz.
/// </summary>
public struct sx_3d_matrix {
    public double m11;
    public double m12;
    public double m13;
    public double m21;
    public double m22;
    public double m23;
    public double m31;
    public double m32;
    public double m33;
    public double dx;
    public double dy;
    public double dz;
}

public enum sx_cert_ku : int {
    sx_cert_ku_dig_sign = 0x001,
    sx_cert_ku_non_rep = 0x002,
    sx_cert_ku_key_enc = 0x004,
    sx_cert_ku_data_enc = 0x008,
    sx_cert_ku_key_agr = 0x010,
    sx_cert_ku_cert_sign = 0x020,
    sx_cert_ku_crl_sign = 0x040,
    sx_cert_ku_enc_only = 0x080,
    sx_cert_ku_dec_only = 0x100,
}

/// <summary>
/// Codes 0x00–0x09 form one run. A second run runs from sx_cert_rs_OK at 0x64 through 0x67, after a
/// gap.
/// </summary>
public enum sx_cert_rs : int {
    sx_cert_rs_unspec = 0x00,
    sx_cert_rs_keyComp = 0x01,
    sx_cert_rs_cAComp = 0x02,
    sx_cert_rs_affChanged = 0x03,
    sx_cert_rs_superseded = 0x04,
    sx_cert_rs_cessation = 0x05,
    sx_cert_rs_certHold = 0x06,
    sx_cert_rs_remFromCRL = 0x07,
    sx_cert_rs_privWithdrawn = 0x08,
    sx_cert_rs_aAComp = 0x09,
    sx_cert_rs_OK = 0x64,
    sx_cert_rs_no_URI = 0x65,
    sx_cert_rs_not_available = 0x66,
    sx_cert_rs_inv_CRL_data = 0x67,
}

/// <summary>
/// The f classes store float channels, and the i classes store byte channels limited to 0–255. All
/// of them derive from sx_color, so any one fits where a member such as IBorderLine.Color expects
/// sx_color.
/// </summary>
public class sx_color_f_cmyk : sx_color {
    public float c;
    public float m;
    public float y;
    public float k;
}

public class sx_color_f_g : sx_color {
    public float g;
}

public class sx_color_f_rgb : sx_color {
    public float r;
    public float g;
    public float b;
}

public class sx_color_f_rgba : sx_color {
    public float r;
    public float g;
    public float b;
    public float a;
}

public class sx_color_i_cmyk : sx_color {
    public byte c;
    public byte m;
    public byte y;
    public byte k;
}

public class sx_color_i_g : sx_color {
    public byte g;
}

public class sx_color_i_rgb : sx_color {
    public byte r;
    public byte g;
    public byte b;
}

public class sx_color_i_rgba : sx_color {
    public byte r;
    public byte g;
    public byte b;
    public byte a;
}

public struct sx_marg {
    public double left;
    public double top;
    public double right;
    public double bottom;
}

/// <summary>
/// Four coefficients followed by the dx and dy offsets, in the field order that struct layout
/// keeps.
/// </summary>
public struct sx_matrix {
    public double m11;
    public double m12;
    public double m21;
    public double m22;
    public double dx;
    public double dy;
}

public struct sx_quad {
    public PointF p1;
    public PointF p2;
    public PointF p3;
    public PointF p4;
}

/// <summary>
/// Each member's value equals its angle in degrees, so casting it to int gives the degrees
/// directly.
/// </summary>
public enum sx_rotation_angle : int {
    sx_rotation_angle_0 = 0,
    sx_rotation_angle_90 = 90,
    sx_rotation_angle_180 = 180,
    sx_rotation_angle_270 = 270,
}

/// <summary>
/// state is a text_comp value for the block, and start and len give its offset and length.
/// </summary>
public struct text_block {
    public text_comp state;
    public uint start;
    public uint len;
}

public enum text_comp : int {
    text_comp_same_text = 0x01,
    text_comp_side_text = 0x02,
    text_comp_diff_text = 0x03,
}

public enum text_comp_opt : int {
    text_comp_opt_ignore_bl = 0x001,
    text_comp_opt_ignore_ws_eol = 0x002,
    text_comp_opt_ignore_ws_mod = 0x004,
    text_comp_opt_ignore_ws_any = 0x008,
    text_comp_opt_diff_words = 0x010,
    text_comp_opt_ignore_wd_seq = 0x020,
    text_comp_opt_ignore_wd_mod = 0x040,
    text_comp_opt_page_breaks = 0x080,
    text_comp_opt_smart_blocks = 0x100,
}

} // namespace
