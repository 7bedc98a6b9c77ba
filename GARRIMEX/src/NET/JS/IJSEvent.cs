/*
 * Declares script event kinds and six event interfaces derived from IJSEvent: alert, beep,
 * console, string lookup, error and response. Most of their members are read-only. Alert and
 * response events accept a value back through a property setter, and the string event through
 * SetString. These are the only members that pass data back into an event.
 */
using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.JS
{
    public enum js_event : int
    {
	    /// <summary>
	    /// Values fall in three ranges, 1 to 5, 10 to 15 and 100 to 103, and none is zero, so a
	    /// default js_event matches no member.
	    /// </summary>
	    js_event_wsh                 = 1,
	    js_event_wsh_enter           = 2,
	    js_event_wsh_leave           = 3,
	    js_event_wsh_error           = 4,
	    js_event_invalidate          = 5,
	    js_event_app                 = 10,
	    js_event_app_alert           = 11,
	    js_event_app_beep            = 12,
	    js_event_app_response        = 13,
	    js_event_app_console         = 14,
	    js_event_app_escript         = 15,
	    js_event_doc                 = 100,
	    js_event_doc_save_as         = 101,
	    js_event_doc_print           = 102,
	    js_event_doc_mail            = 103,
    };

    public enum js_console_act : int
    {
	    js_console_act_clear        = 1,
	    js_console_act_hide         = 2,
	    js_console_act_msg          = 3,
	    js_console_act_show         = 4,
    };

    public enum js_escript_str : int
    {
        js_escript_str_ge       = 1,
	    js_escript_str_gt_lt    = 2,
	    js_escript_str_le       = 3,
	    js_escript_str_inv_mnt  = 4,
	    js_escript_str_inv_date = 5,
	    js_escript_str_inv_date2= 6,
	    js_escript_str_inv_value= 7,
        js_escript_str_month_info=8,
    };

    public enum js_msg_beep : int
    {
	    /// <summary>
	    /// This enum starts at zero, unlike js_event, js_console_act and js_escript_str, so
	    /// js_msg_beep_error is also its default value.
	    /// </summary>
	    js_msg_beep_error       = 0,
	    js_msg_beep_warning     = 1,
	    js_msg_beep_question    = 2,
	    js_msg_beep_status      = 3,
	    js_msg_beep_default     = 4,
    };

    public interface IJSEvAlert : IJSEvent
    {
	    string Msg { get; }
	    string Title { get; }
	    uint Icon { get; }
	    uint ButtonGroup { get; }
	    /// <summary>
	    /// PressedButton is the only settable member of the alert event.
	    /// </summary>
	    uint PressedButton { get; set; }
    };

    public interface IJSEvBeep : IJSEvent
    {
	    js_msg_beep SoundType { get; }
    };

    public interface IJSEvConsole : IJSEvent
    {
	    js_console_act Activity { get; }
	    string Message { get; }
    };

    public interface IJSEvEScript : IJSEvent
    {
	    js_escript_str IDS { get; }
	    void SetString(string st);
    };

    public interface IJSEvError : IJSEvent
    {
	    uint Line { get; }
	    uint Char { get; }
	    string Source { get; }
	    uint Code { get; }
	    string Desc { get; }
    };

    public interface IJSEvResponse : IJSEvent
    {
	    string Question { get; }
	    string Title { get; }
	    string Default { get; }
	    bool Password { [return: MarshalAs(UnmanagedType.U1)] get; }
	    string Label { get; }
	    string Response { get; set; }
    };
}
