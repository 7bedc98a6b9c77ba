/*
 * Declares the system-level COM interface whose calls the runtime forwards to a native object. It
 * covers clipboard text exchange, OCR engine queries, active-window lookup, running a command and
 * closing an application by UiNode, and starting and stopping click, hover and hotkey monitoring.
 * None of the members has a managed body, so the managed side holds no state of its own.
 */
namespace UiPath
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with FDual means early-bound callers reach members by vtable slot in declaration
    /// order, while late-bound callers use the DispId values. Reordering members or changing a
    /// DispId breaks calls into the native object.
    /// </summary>
    [
        ComImport, Guid("CC4B2BEF-7E1D-46B1-BFA4-1450EAE46FE8"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)
    ]
    public interface IUiSystem
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void Cleanup();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void SetClipboardText([MarshalAs(UnmanagedType.BStr)] string bstrText);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetClipboardText();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        bool IsOCRAvailable([In] UiOCREngine OCRType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        int GetActiveWindow([In] int nPid, [In] int nWnd);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void InstallJavaBridge([In] [MarshalAs(UnmanagedType.Interface)] UiNode pUiNode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        string[] GetOCRLanguages([In] UiOCREngine OCREngine);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void RunApplication([In] [MarshalAs(UnmanagedType.BStr)] string bstrCmd);
        /// <summary>
        /// The button, modifier and event mode arguments cross the COM boundary as their underlying
        /// integer values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void MonitorClick([In] UiMouseButton mouseBtn, [In] UiKeyModifier keyModifier, [In] UiEventMode eventMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void MonitorHover([In] int idle_time);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        int MonitorHotkey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] UiKeyModifier keyModifier);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void StopMonitoring();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void CloseApp([In] [MarshalAs(UnmanagedType.Interface)] UiNode pUiNode);
    }
}
