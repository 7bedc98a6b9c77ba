/*
 * Defines the fixed integer codes the viewer layer uses for its events, page-fit choices, display
 * modes, popup handling, text-editor notifications and virtual-key layouts. Only enumerations are
 * declared here, so the values themselves are the contract and changing one changes what every
 * user of these types reads.
 */
namespace GARRIMEX.NET.Viewer
{
    /// <summary>
    /// Event codes fall into two numbered ranges: plain notifications from 1 to 17, and a second
    /// group anchored at viewer_event_cancelable.
    /// </summary>
    public enum viewer_event
    {
	    viewer_event_attach_doc = 1,
	    viewer_event_detach_doc = 2,
	    viewer_event_doc_activity = 3,
	    viewer_event_invalidate = 4,
	    viewer_event_change_act_page = 5,
	    viewer_event_change_page_visibility = 6,
	    viewer_event_change_layout = 7,
	    viewer_event_change_scroll = 8,
	    viewer_event_change_config = 9,
	    viewer_event_change_marking = 10,
	    viewer_event_change_thumb_marking = 11,
	    viewer_event_pdf = 12,
	    viewer_event_xps_link = 13,
	    viewer_event_popup = 14,
	    viewer_event_link = 15,
	    viewer_event_undo = 16,
	    viewer_event_thumb_button = 17,
	    /// <summary>
	    /// Marker value 0x1001. Each member after it is written as an offset from it, so
	    /// viewer_event_set_page is 0x1002 and viewer_event_media_player is 0x1008, which keeps
	    /// that group clear of the 1 to 17 range.
	    /// </summary>
	    viewer_event_cancelable = 0x1001,
	    viewer_event_set_page = viewer_event_cancelable + 1,
	    viewer_event_scroll_canvas = viewer_event_cancelable + 2,
	    viewer_event_mouse_activity = viewer_event_cancelable + 3,
	    viewer_event_keyboard_activity = viewer_event_cancelable + 4,
	    viewer_event_tool_activity = viewer_event_cancelable + 5,
	    viewer_event_text_editor = viewer_event_cancelable + 6,
	    viewer_event_media_player = viewer_event_cancelable + 7
    };

    public enum viewer_fit
    {
        /// <summary>
        /// These are sequential values from 0 to 3, not bits. viewer_fit_page_height equals page |
        /// page_width numerically, so the members cannot be combined as flags.
        /// </summary>
        viewer_fit_none = 0x00000000,
        viewer_fit_page = 0x00000001,
        viewer_fit_page_width = 0x00000002,
        viewer_fit_page_height = 0x00000003
    };

    public enum viewer_mode
    {
	    viewer_mode_normal = 1,
	    viewer_mode_thumbs = 2,
	    viewer_mode_flip = 3,
	    viewer_mode_smart_flip = 4
    };

    public enum viewer_popups
    {
	    viewer_popups_disable = 0,
	    viewer_popups_single = 1,
	    viewer_popups_multi = 2,
	    viewer_popups_conform = 3
    };

    public enum viewer_text_editor
    {
	    viewer_text_editor_get_focus = 1,
	    viewer_text_editor_lost_focus = 2,
	    viewer_text_editor_insert = 3,
	    viewer_text_editor_remove = 4,
	    viewer_text_editor_remove_back = 5,
	    viewer_text_editor_caret = 6
    };

    public enum vk_layout
    {
	    vk_layout_windesktop = 0,
	    vk_layout_winrt = 1,
	    vk_layout_winforms = 2,
	    vk_layout_wininput = 3,
	    vk_layout_winphone8 = 4
    };

};
