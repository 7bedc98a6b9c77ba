/*
 * Declares a dual COM interface over a native window object. Close, minimize, maximize, restore,
 * hide, show, bring to foreground and move each return a UiWindow interface, and the interface
 * also carries the integer hWnd property. Every call is resolved through COM at run time, so no
 * window state lives on the managed side.
 */
namespace UiPath
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// As a ComImport dual interface, its vtable slots follow declaration order and late-bound
    /// calls use DispId. The get and set of hWnd share DispId 10 as property get and put.
    /// </summary>
    [
        ComImport, Guid("9409E12E-5B2E-4AF8-A598-C17A45AA14AA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)
    ]
    public interface IUiWindow
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiWindow FromActiveWindow();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiWindow Close();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiWindow Minimize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiWindow Maximize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiWindow Restore();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiWindow Hide();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiWindow Show();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiWindow BringToForeground();
        /// <summary>
        /// The native side receives x, y, w and h by position as four 32-bit integers, so the
        /// argument order is fixed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiWindow Move([In] int x, [In] int y, [In] int w, [In] int h);
        /// <summary>
        /// The native window handle, set before the window is handed to UiNode.FromWindow.
        /// Its DispId and slot are this tree's; the type library's are not in it.
        /// </summary>
        [DispId(10)]
        int hWnd { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)] set; }
    }
}
