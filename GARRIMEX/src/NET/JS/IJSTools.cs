/*
 * Declares the base event with a type and a read-write Handled flag, the JSEvents delegate
 * returning a one-byte-marshaled bool, and a factory that creates an IJSApp.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace GARRIMEX.NET.JS
{
    public interface IJSEvent
    {
	    js_event Type { get; }
	    bool Handled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
    };

    [return: MarshalAs(UnmanagedType.U1)] public delegate bool JSEvents(IJSEvent e);

    public interface IJSTools
    {
	    IJSApp CreateApp(GARRIMEX.NET.IApplication pApp,LangCode2 lc2,string prod, string edition,double vers);
    }
}
