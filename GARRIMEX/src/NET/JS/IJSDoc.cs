/*
 * Declares a script document with a numeric ID, a name and its native PDF document, plus enums for
 * event types and event names.
 */
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.JS
{
    public interface IJSDoc
    {
	    uint ID{get;}
	    string Name{get;}

	    IDocument GetNativeDoc();
    }

	public enum pdf_event_type : int
	{
		pdf_event_type_undef			= 0,
		/// <summary>
		/// Members after undef take consecutive values, so batch is 1, console 2 and menu 10;
		/// inserting a member shifts every later value.
		/// </summary>
		pdf_event_type_batch,
		pdf_event_type_console,
		pdf_event_type_app,
		pdf_event_type_doc,
		pdf_event_type_page,
		pdf_event_type_external,
		pdf_event_type_bookmark,
		pdf_event_type_link,
		pdf_event_type_field,
		pdf_event_type_menu,
	};

	public enum pdf_event_name : int
	{
		pdf_event_name_undef			= 0,
		/// <summary>
		/// Numbering continues the same way, so keystroke is 1 and close is 18.
		/// </summary>
		pdf_event_name_keystroke,
		pdf_event_name_validate,
		pdf_event_name_focus,
		pdf_event_name_blur,
		pdf_event_name_format,
		pdf_event_name_calculate,
		pdf_event_name_mouseup,
		pdf_event_name_mousedown,
		pdf_event_name_mouseenter,
		pdf_event_name_mouseexit,
		pdf_event_name_willprint,
		pdf_event_name_didprint,
		pdf_event_name_willsave,
		pdf_event_name_didsave,
		pdf_event_name_init,
		pdf_event_name_exec,
		pdf_event_name_open,
		pdf_event_name_close,
	};
}
