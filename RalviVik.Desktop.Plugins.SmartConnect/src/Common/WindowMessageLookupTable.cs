/*
 * Maps numeric Windows message identifiers to their symbolic names, so a message value given as
 * hexadecimal text can be shown in readable form. A static constructor fills one shared dictionary
 * from the WindowMessage enumeration. GetMessageName parses the hex text and looks it up, falling
 * back to the fixed string "UNKNOWN" for any value the table does not list. Nothing writes to the
 * dictionary after construction, so every later call only reads it.
 */
using RalviVik.WindowsApi;
using System;
using System.Collections.Generic;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    /// <summary>
    /// Internal helper with only static members; callers use GetMessageName directly and never
    /// create an instance.
    /// </summary>
    class WindowMessageLookupTable
    {
        /// <summary>
        /// Keyed by each WindowMessage member cast to int, with the member's name as the value. It
        /// is filled only by the static constructor and shared by all callers.
        /// </summary>
        private static readonly Dictionary<int, string> messages;

        /// <summary>
        /// The runtime runs this once, before GetMessageName is first used. Dictionary.Add throws
        /// on a key that is already present. So if two listed members have the same numeric value,
        /// construction fails and every later use of the class raises TypeInitializationException.
        /// Any new entry must therefore use a value not already in the table. The order of the Add
        /// calls has no effect on lookups.
        /// </summary>
        static WindowMessageLookupTable()
        {
            messages = new Dictionary<int, string>();
            // The stored names are typed out by hand rather than taken from the enum. If a member
            // is renamed, this string keeps the old spelling until it is edited too. This first
            // group covers creation, destruction, moving, sizing, activation, focus, closing and
            // session messages.
            messages.Add((int)WindowMessage.WM_NULL, "WM_NULL");
            messages.Add((int)WindowMessage.WM_CREATE, "WM_CREATE");
            messages.Add((int)WindowMessage.WM_DESTROY, "WM_DESTROY");
            messages.Add((int)WindowMessage.WM_MOVE, "WM_MOVE");
            messages.Add((int)WindowMessage.WM_SIZE, "WM_SIZE");
            messages.Add((int)WindowMessage.WM_ACTIVATE, "WM_ACTIVATE");
            messages.Add((int)WindowMessage.WM_SETFOCUS, "WM_SETFOCUS");
            messages.Add((int)WindowMessage.WM_KILLFOCUS, "WM_KILLFOCUS");
            messages.Add((int)WindowMessage.WM_CLOSE, "WM_CLOSE");
            messages.Add((int)WindowMessage.WM_QUERYENDSESSION, "WM_QUERYENDSESSION");
            messages.Add((int)WindowMessage.WM_QUIT, "WM_QUIT");
            messages.Add((int)WindowMessage.WM_QUERYOPEN, "WM_QUERYOPEN");
            messages.Add((int)WindowMessage.WM_ERASEBKGND, "WM_ERASEBKGND");
            messages.Add((int)WindowMessage.WM_SYSCOLORCHANGE, "WM_SYSCOLORCHANGE");
            messages.Add((int)WindowMessage.WM_ENDSESSION, "WM_ENDSESSION");
            messages.Add((int)WindowMessage.WM_SHOWWINDOW, "WM_SHOWWINDOW");
            messages.Add((int)WindowMessage.WM_CTLCOLOR, "WM_CTLCOLOR");
            messages.Add((int)WindowMessage.WM_SETCURSOR, "WM_SETCURSOR");
            messages.Add((int)WindowMessage.WM_MOUSEACTIVATE, "WM_MOUSEACTIVATE");
            messages.Add((int)WindowMessage.WM_CHILDACTIVATE, "WM_CHILDACTIVATE");
            messages.Add((int)WindowMessage.WM_QUEUESYNC, "WM_QUEUESYNC");
            messages.Add((int)WindowMessage.WM_GETMINMAXINFO, "WM_GETMINMAXINFO");
            messages.Add((int)WindowMessage.WM_PAINTICON, "WM_PAINTICON");
            messages.Add((int)WindowMessage.WM_ICONERASEBKGND, "WM_ICONERASEBKGND");
            messages.Add((int)WindowMessage.WM_NEXTDLGCTL, "WM_NEXTDLGCTL");
            messages.Add((int)WindowMessage.WM_SETFONT, "WM_SETFONT");
            messages.Add((int)WindowMessage.WM_GETFONT, "WM_GETFONT");
            messages.Add((int)WindowMessage.WM_SETHOTKEY, "WM_SETHOTKEY");
            messages.Add((int)WindowMessage.WM_GETHOTKEY, "WM_GETHOTKEY");
            messages.Add((int)WindowMessage.WM_QUERYDRAGICON, "WM_QUERYDRAGICON");
            messages.Add((int)WindowMessage.WM_COMPAREITEM, "WM_COMPAREITEM");
            messages.Add((int)WindowMessage.WM_COMPACTING, "WM_COMPACTING");
            messages.Add((int)WindowMessage.WM_COMMNOTIFY, "WM_COMMNOTIFY");
            messages.Add((int)WindowMessage.WM_WINDOWPOSCHANGING, "WM_WINDOWPOSCHANGING");
            messages.Add((int)WindowMessage.WM_WINDOWPOSCHANGED, "WM_WINDOWPOSCHANGED");
            messages.Add((int)WindowMessage.WM_POWER, "WM_POWER");
            messages.Add((int)WindowMessage.WM_COPYGLOBALDATA, "WM_COPYGLOBALDATA");
            messages.Add((int)WindowMessage.WM_INPUTLANGCHANGEREQUEST, "WM_INPUTLANGCHANGEREQUEST");
            messages.Add((int)WindowMessage.WM_INPUTLANGCHANGE, "WM_INPUTLANGCHANGE");
            messages.Add((int)WindowMessage.WM_TCARD, "WM_TCARD");
            messages.Add((int)WindowMessage.WM_HELP, "WM_HELP");
            messages.Add((int)WindowMessage.WM_USERCHANGED, "WM_USERCHANGED");
            messages.Add((int)WindowMessage.WM_NOTIFYFORMAT, "WM_NOTIFYFORMAT");
            messages.Add((int)WindowMessage.WM_SETICON, "WM_SETICON");
            messages.Add((int)WindowMessage.WM_NCCREATE, "WM_NCCREATE");
            messages.Add((int)WindowMessage.WM_NCDESTROY, "WM_NCDESTROY");
            messages.Add((int)WindowMessage.WM_NCCALCSIZE, "WM_NCCALCSIZE");
            messages.Add((int)WindowMessage.WM_NCHITTEST, "WM_NCHITTEST");
            messages.Add((int)WindowMessage.WM_NCPAINT, "WM_NCPAINT");
            messages.Add((int)WindowMessage.WM_NCACTIVATE, "WM_NCACTIVATE");
            messages.Add((int)WindowMessage.WM_GETDLGCODE, "WM_GETDLGCODE");
            messages.Add((int)WindowMessage.WM_SYNCPAINT, "WM_SYNCPAINT");
            // Keyboard and character messages, including the system-key and dead-key variants.
            messages.Add((int)WindowMessage.WM_KEYDOWN, "WM_KEYDOWN");
            messages.Add((int)WindowMessage.WM_KEYUP, "WM_KEYUP");
            messages.Add((int)WindowMessage.WM_CHAR, "WM_CHAR");
            messages.Add((int)WindowMessage.WM_DEADCHAR, "WM_DEADCHAR");
            messages.Add((int)WindowMessage.WM_SYSKEYDOWN, "WM_SYSKEYDOWN");
            messages.Add((int)WindowMessage.WM_SYSKEYUP, "WM_SYSKEYUP");
            messages.Add((int)WindowMessage.WM_SYSCHAR, "WM_SYSCHAR");
            messages.Add((int)WindowMessage.WM_SYSDEADCHAR, "WM_SYSDEADCHAR");
            messages.Add((int)WindowMessage.WM_KEYLAST, "WM_KEYLAST");
            messages.Add((int)WindowMessage.WM_WNT_CONVERTREQUESTEX, "WM_WNT_CONVERTREQUESTEX");
            // Dialog initialisation, command, timer, scroll-bar and menu messages.
            messages.Add((int)WindowMessage.WM_INITDIALOG, "WM_INITDIALOG");
            messages.Add((int)WindowMessage.WM_COMMAND, "WM_COMMAND");
            messages.Add((int)WindowMessage.WM_SYSCOMMAND, "WM_SYSCOMMAND");
            messages.Add((int)WindowMessage.WM_TIMER, "WM_TIMER");
            messages.Add((int)WindowMessage.WM_HSCROLL, "WM_HSCROLL");
            messages.Add((int)WindowMessage.WM_VSCROLL, "WM_VSCROLL");
            messages.Add((int)WindowMessage.WM_INITMENU, "WM_INITMENU");
            messages.Add((int)WindowMessage.WM_INITMENUPOPUP, "WM_INITMENUPOPUP");
            messages.Add((int)WindowMessage.WM_SYSTIMER, "WM_SYSTIMER");
            messages.Add((int)WindowMessage.WM_MENUCHAR, "WM_MENUCHAR");
            messages.Add((int)WindowMessage.WM_ENTERIDLE, "WM_ENTERIDLE");
            messages.Add((int)WindowMessage.WM_MENURBUTTONUP, "WM_MENURBUTTONUP");
            messages.Add((int)WindowMessage.WM_MENUDRAG, "WM_MENUDRAG");
            messages.Add((int)WindowMessage.WM_MENUGETOBJECT, "WM_MENUGETOBJECT");
            messages.Add((int)WindowMessage.WM_UNINITMENUPOPUP, "WM_UNINITMENUPOPUP");
            messages.Add((int)WindowMessage.WM_MENUCOMMAND, "WM_MENUCOMMAND");
            messages.Add((int)WindowMessage.WM_CHANGEUISTATE, "WM_CHANGEUISTATE");
            messages.Add((int)WindowMessage.WM_UPDATEUISTATE, "WM_UPDATEUISTATE");
            messages.Add((int)WindowMessage.WM_QUERYUISTATE, "WM_QUERYUISTATE");
            // Colour requests that controls send for each kind of control: message box, edit, list
            // box, button, dialog, scroll bar and static.
            messages.Add((int)WindowMessage.WM_CTLCOLORMSGBOX, "WM_CTLCOLORMSGBOX");
            messages.Add((int)WindowMessage.WM_CTLCOLOREDIT, "WM_CTLCOLOREDIT");
            messages.Add((int)WindowMessage.WM_CTLCOLORLISTBOX, "WM_CTLCOLORLISTBOX");
            messages.Add((int)WindowMessage.WM_CTLCOLORBTN, "WM_CTLCOLORBTN");
            messages.Add((int)WindowMessage.WM_CTLCOLORDLG, "WM_CTLCOLORDLG");
            messages.Add((int)WindowMessage.WM_CTLCOLORSCROLLBAR, "WM_CTLCOLORSCROLLBAR");
            messages.Add((int)WindowMessage.WM_CTLCOLORSTATIC, "WM_CTLCOLORSTATIC");
            // Client-area mouse movement and button messages for the left, right and middle
            // buttons.
            messages.Add((int)WindowMessage.WM_MOUSEMOVE, "WM_MOUSEMOVE");
            messages.Add((int)WindowMessage.WM_LBUTTONDOWN, "WM_LBUTTONDOWN");
            messages.Add((int)WindowMessage.WM_LBUTTONUP, "WM_LBUTTONUP");
            messages.Add((int)WindowMessage.WM_LBUTTONDBLCLK, "WM_LBUTTONDBLCLK");
            messages.Add((int)WindowMessage.WM_RBUTTONDOWN, "WM_RBUTTONDOWN");
            messages.Add((int)WindowMessage.WM_RBUTTONUP, "WM_RBUTTONUP");
            messages.Add((int)WindowMessage.WM_RBUTTONDBLCLK, "WM_RBUTTONDBLCLK");
            messages.Add((int)WindowMessage.WM_MBUTTONDOWN, "WM_MBUTTONDOWN");
            messages.Add((int)WindowMessage.WM_MBUTTONUP, "WM_MBUTTONUP");
            messages.Add((int)WindowMessage.WM_MBUTTONDBLCLK, "WM_MBUTTONDBLCLK");
            // Parent notification, menu-loop, sizing, capture, moving, power and device-change
            // messages.
            messages.Add((int)WindowMessage.WM_PARENTNOTIFY, "WM_PARENTNOTIFY");
            messages.Add((int)WindowMessage.WM_ENTERMENULOOP, "WM_ENTERMENULOOP");
            messages.Add((int)WindowMessage.WM_EXITMENULOOP, "WM_EXITMENULOOP");
            messages.Add((int)WindowMessage.WM_NEXTMENU, "WM_NEXTMENU");
            messages.Add((int)WindowMessage.WM_SIZING, "WM_SIZING");
            messages.Add((int)WindowMessage.WM_CAPTURECHANGED, "WM_CAPTURECHANGED");
            messages.Add((int)WindowMessage.WM_MOVING, "WM_MOVING");
            messages.Add((int)WindowMessage.WM_POWERBROADCAST, "WM_POWERBROADCAST");
            messages.Add((int)WindowMessage.WM_DEVICECHANGE, "WM_DEVICECHANGE");
            // Multiple-document interface messages, followed by size-move and file-drop
            // notifications.
            messages.Add((int)WindowMessage.WM_MDICREATE, "WM_MDICREATE");
            messages.Add((int)WindowMessage.WM_MDIDESTROY, "WM_MDIDESTROY");
            messages.Add((int)WindowMessage.WM_MDIACTIVATE, "WM_MDIACTIVATE");
            messages.Add((int)WindowMessage.WM_MDIRESTORE, "WM_MDIRESTORE");
            messages.Add((int)WindowMessage.WM_MDINEXT, "WM_MDINEXT");
            messages.Add((int)WindowMessage.WM_MDIMAXIMIZE, "WM_MDIMAXIMIZE");
            messages.Add((int)WindowMessage.WM_MDITILE, "WM_MDITILE");
            messages.Add((int)WindowMessage.WM_MDICASCADE, "WM_MDICASCADE");
            messages.Add((int)WindowMessage.WM_MDIICONARRANGE, "WM_MDIICONARRANGE");
            messages.Add((int)WindowMessage.WM_MDIGETACTIVE, "WM_MDIGETACTIVE");
            messages.Add((int)WindowMessage.WM_MDISETMENU, "WM_MDISETMENU");
            messages.Add((int)WindowMessage.WM_ENTERSIZEMOVE, "WM_ENTERSIZEMOVE");
            messages.Add((int)WindowMessage.WM_EXITSIZEMOVE, "WM_EXITSIZEMOVE");
            messages.Add((int)WindowMessage.WM_DROPFILES, "WM_DROPFILES");
            messages.Add((int)WindowMessage.WM_MDIREFRESHMENU, "WM_MDIREFRESHMENU");
            // Input method editor messages; the composition messages are listed further down.
            messages.Add((int)WindowMessage.WM_IME_REPORT, "WM_IME_REPORT");
            messages.Add((int)WindowMessage.WM_IME_SETCONTEXT, "WM_IME_SETCONTEXT");
            messages.Add((int)WindowMessage.WM_IME_NOTIFY, "WM_IME_NOTIFY");
            messages.Add((int)WindowMessage.WM_IME_CONTROL, "WM_IME_CONTROL");
            messages.Add((int)WindowMessage.WM_IME_COMPOSITIONFULL, "WM_IME_COMPOSITIONFULL");
            messages.Add((int)WindowMessage.WM_IME_SELECT, "WM_IME_SELECT");
            messages.Add((int)WindowMessage.WM_IME_CHAR, "WM_IME_CHAR");
            messages.Add((int)WindowMessage.WM_IME_REQUEST, "WM_IME_REQUEST");
            messages.Add((int)WindowMessage.WM_IME_KEYDOWN, "WM_IME_KEYDOWN");
            messages.Add((int)WindowMessage.WM_IME_KEYUP, "WM_IME_KEYUP");
            // Edit clipboard operations and clipboard-owner notifications, then palette, hotkey,
            // print and app-command messages.
            messages.Add((int)WindowMessage.WM_CUT, "WM_CUT");
            messages.Add((int)WindowMessage.WM_COPY, "WM_COPY");
            messages.Add((int)WindowMessage.WM_PASTE, "WM_PASTE");
            messages.Add((int)WindowMessage.WM_CLEAR, "WM_CLEAR");
            messages.Add((int)WindowMessage.WM_UNDO, "WM_UNDO");
            messages.Add((int)WindowMessage.WM_RENDERFORMAT, "WM_RENDERFORMAT");
            messages.Add((int)WindowMessage.WM_RENDERALLFORMATS, "WM_RENDERALLFORMATS");
            messages.Add((int)WindowMessage.WM_DESTROYCLIPBOARD, "WM_DESTROYCLIPBOARD");
            messages.Add((int)WindowMessage.WM_DRAWCLIPBOARD, "WM_DRAWCLIPBOARD");
            messages.Add((int)WindowMessage.WM_PAINTCLIPBOARD, "WM_PAINTCLIPBOARD");
            messages.Add((int)WindowMessage.WM_PALETTEISCHANGING, "WM_PALETTEISCHANGING");
            messages.Add((int)WindowMessage.WM_PALETTECHANGED, "WM_PALETTECHANGED");
            messages.Add((int)WindowMessage.WM_HOTKEY, "WM_HOTKEY");
            messages.Add((int)WindowMessage.WM_PRINT, "WM_PRINT");
            messages.Add((int)WindowMessage.WM_PRINTCLIENT, "WM_PRINTCLIENT");
            messages.Add((int)WindowMessage.WM_APPCOMMAND, "WM_APPCOMMAND");
            // WM_HANDHELDFIRST, WM_AFXFIRST, WM_PENWINFIRST and, below, WM_APP mark the start of
            // message ranges. Only the exact starting value gets a name; other values in those
            // ranges return "UNKNOWN" unless they are listed separately, as the next few entries
            // are.
            messages.Add((int)WindowMessage.WM_HANDHELDFIRST, "WM_HANDHELDFIRST");
            messages.Add((int)WindowMessage.WM_AFXFIRST, "WM_AFXFIRST");
            messages.Add((int)WindowMessage.WM_PENWINFIRST, "WM_PENWINFIRST");
            messages.Add((int)WindowMessage.WM_RCRESULT, "WM_RCRESULT");
            messages.Add((int)WindowMessage.WM_HOOKRCRESULT, "WM_HOOKRCRESULT");
            messages.Add((int)WindowMessage.WM_GLOBALRCCHANGE, "WM_GLOBALRCCHANGE");
            messages.Add((int)WindowMessage.WM_SKB, "WM_SKB");
            // Wide-character capture messages; they are keyed by whatever value the enum gives
            // them, the same as every other entry.
            messages.Add((int)WindowMessage.WM_CAP_SET_CALLBACK_STATUSW, "WM_CAP_SET_CALLBACK_STATUSW");
            messages.Add((int)WindowMessage.WM_CAP_DRIVER_GET_NAMEW, "WM_CAP_DRIVER_GET_NAMEW");
            messages.Add((int)WindowMessage.WM_CAP_DRIVER_GET_VERSIONW, "WM_CAP_DRIVER_GET_VERSIONW");
            messages.Add((int)WindowMessage.WM_CAP_FILE_SET_CAPTURE_FILEW, "WM_CAP_FILE_SET_CAPTURE_FILEW");
            messages.Add((int)WindowMessage.WM_CAP_FILE_GET_CAPTURE_FILEW, "WM_CAP_FILE_GET_CAPTURE_FILEW");
            messages.Add((int)WindowMessage.WM_APP, "WM_APP");
            // Enabling, redraw, text, painting, settings-change, cancel-mode and owner-draw item
            // messages.
            messages.Add((int)WindowMessage.WM_ENABLE, "WM_ENABLE");
            messages.Add((int)WindowMessage.WM_SETREDRAW, "WM_SETREDRAW");
            messages.Add((int)WindowMessage.WM_SETTEXT, "WM_SETTEXT");
            messages.Add((int)WindowMessage.WM_GETTEXT, "WM_GETTEXT");
            messages.Add((int)WindowMessage.WM_GETTEXTLENGTH, "WM_GETTEXTLENGTH");
            messages.Add((int)WindowMessage.WM_PAINT, "WM_PAINT");
            messages.Add((int)WindowMessage.WM_WININICHANGE, "WM_WININICHANGE");
            messages.Add((int)WindowMessage.WM_DEVMODECHANGE, "WM_DEVMODECHANGE");
            messages.Add((int)WindowMessage.WM_ACTIVATEAPP, "WM_ACTIVATEAPP");
            messages.Add((int)WindowMessage.WM_FONTCHANGE, "WM_FONTCHANGE");
            messages.Add((int)WindowMessage.WM_TIMECHANGE, "WM_TIMECHANGE");
            messages.Add((int)WindowMessage.WM_CANCELMODE, "WM_CANCELMODE");
            messages.Add((int)WindowMessage.WM_SPOOLERSTATUS, "WM_SPOOLERSTATUS");
            messages.Add((int)WindowMessage.WM_DRAWITEM, "WM_DRAWITEM");
            messages.Add((int)WindowMessage.WM_MEASUREITEM, "WM_MEASUREITEM");
            messages.Add((int)WindowMessage.WM_DELETEITEM, "WM_DELETEITEM");
            messages.Add((int)WindowMessage.WM_VKEYTOITEM, "WM_VKEYTOITEM");
            messages.Add((int)WindowMessage.WM_CHARTOITEM, "WM_CHARTOITEM");
            // Accessibility object, data-copy, journal, notification, context-menu, style, display
            // and icon messages, then non-client mouse messages for every button.
            messages.Add((int)WindowMessage.WM_GETOBJECT, "WM_GETOBJECT");
            messages.Add((int)WindowMessage.WM_COPYDATA, "WM_COPYDATA");
            messages.Add((int)WindowMessage.WM_CANCELJOURNAL, "WM_CANCELJOURNAL");
            messages.Add((int)WindowMessage.WM_NOTIFY, "WM_NOTIFY");
            messages.Add((int)WindowMessage.WM_CONTEXTMENU, "WM_CONTEXTMENU");
            messages.Add((int)WindowMessage.WM_STYLECHANGING, "WM_STYLECHANGING");
            messages.Add((int)WindowMessage.WM_STYLECHANGED, "WM_STYLECHANGED");
            messages.Add((int)WindowMessage.WM_DISPLAYCHANGE, "WM_DISPLAYCHANGE");
            messages.Add((int)WindowMessage.WM_GETICON, "WM_GETICON");
            messages.Add((int)WindowMessage.WM_NCMOUSEMOVE, "WM_NCMOUSEMOVE");
            messages.Add((int)WindowMessage.WM_NCLBUTTONDOWN, "WM_NCLBUTTONDOWN");
            messages.Add((int)WindowMessage.WM_NCLBUTTONUP, "WM_NCLBUTTONUP");
            messages.Add((int)WindowMessage.WM_NCLBUTTONDBLCLK, "WM_NCLBUTTONDBLCLK");
            messages.Add((int)WindowMessage.WM_NCRBUTTONDOWN, "WM_NCRBUTTONDOWN");
            messages.Add((int)WindowMessage.WM_NCRBUTTONUP, "WM_NCRBUTTONUP");
            messages.Add((int)WindowMessage.WM_NCRBUTTONDBLCLK, "WM_NCRBUTTONDBLCLK");
            messages.Add((int)WindowMessage.WM_NCMBUTTONDOWN, "WM_NCMBUTTONDOWN");
            messages.Add((int)WindowMessage.WM_NCMBUTTONUP, "WM_NCMBUTTONUP");
            messages.Add((int)WindowMessage.WM_NCMBUTTONDBLCLK, "WM_NCMBUTTONDBLCLK");
            messages.Add((int)WindowMessage.WM_NCXBUTTONDOWN, "WM_NCXBUTTONDOWN");
            messages.Add((int)WindowMessage.WM_NCXBUTTONUP, "WM_NCXBUTTONUP");
            messages.Add((int)WindowMessage.WM_NCXBUTTONDBLCLK, "WM_NCXBUTTONDBLCLK");
            // Raw input and conversion messages, then IME composition, menu selection, wheel,
            // extra-button and hover and leave mouse messages.
            messages.Add((int)WindowMessage.WM_INPUT, "WM_INPUT");
            messages.Add((int)WindowMessage.WM_CONVERTREQUEST, "WM_CONVERTREQUEST");
            messages.Add((int)WindowMessage.WM_CONVERTRESULT, "WM_CONVERTRESULT");
            messages.Add((int)WindowMessage.WM_INTERIM, "WM_INTERIM");
            messages.Add((int)WindowMessage.WM_IME_STARTCOMPOSITION, "WM_IME_STARTCOMPOSITION");
            messages.Add((int)WindowMessage.WM_IME_ENDCOMPOSITION, "WM_IME_ENDCOMPOSITION");
            messages.Add((int)WindowMessage.WM_IME_COMPOSITION, "WM_IME_COMPOSITION");
            messages.Add((int)WindowMessage.WM_MENUSELECT, "WM_MENUSELECT");
            messages.Add((int)WindowMessage.WM_MOUSEWHEEL, "WM_MOUSEWHEEL");
            messages.Add((int)WindowMessage.WM_XBUTTONDOWN, "WM_XBUTTONDOWN");
            messages.Add((int)WindowMessage.WM_XBUTTONUP, "WM_XBUTTONUP");
            messages.Add((int)WindowMessage.WM_XBUTTONDBLCLK, "WM_XBUTTONDBLCLK");
            messages.Add((int)WindowMessage.WM_NCMOUSEHOVER, "WM_NCMOUSEHOVER");
            messages.Add((int)WindowMessage.WM_MOUSEHOVER, "WM_MOUSEHOVER");
            messages.Add((int)WindowMessage.WM_NCMOUSELEAVE, "WM_NCMOUSELEAVE");
            messages.Add((int)WindowMessage.WM_MOUSELEAVE, "WM_MOUSELEAVE");
            // Clipboard-viewer messages and the palette query that ends the table.
            messages.Add((int)WindowMessage.WM_VSCROLLCLIPBOARD, "WM_VSCROLLCLIPBOARD");
            messages.Add((int)WindowMessage.WM_SIZECLIPBOARD, "WM_SIZECLIPBOARD");
            messages.Add((int)WindowMessage.WM_ASKCBFORMATNAME, "WM_ASKCBFORMATNAME");
            messages.Add((int)WindowMessage.WM_CHANGECBCHAIN, "WM_CHANGECBCHAIN");
            messages.Add((int)WindowMessage.WM_HSCROLLCLIPBOARD, "WM_HSCROLLCLIPBOARD");
            messages.Add((int)WindowMessage.WM_QUERYNEWPALETTE, "WM_QUERYNEWPALETTE");
        }

        /// <summary>
        /// Expects bare hexadecimal digits with no "0x" prefix; surrounding whitespace is allowed.
        /// For example, "1A" parses to 26 and is looked up as 26, while "0x1A" throws
        /// FormatException and null throws ArgumentNullException. More than eight significant
        /// digits throw OverflowException. Eight digits with the top bit set, such as "FFFFFFFF",
        /// parse as the negative number -1.
        /// </summary>
        public static string GetMessageName(string hexValue)
        {
            int value = Int32.Parse(hexValue, System.Globalization.NumberStyles.HexNumber);

            // ContainsKey followed by the indexer means two lookups for a hit. A value that parses
            // but is not in the table falls through to the fixed fallback instead of throwing.
            if (messages.ContainsKey(value))
                return messages[value];

            return "UNKNOWN";
        }
    }
}
