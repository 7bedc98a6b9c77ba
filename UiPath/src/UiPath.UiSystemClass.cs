/*
 * Exposes a native system object to managed code through COM. Each method is an extern stub marked
 * InternalCall, so the runtime forwards the call to the native object through the interfaces the
 * class implements. Strings cross the boundary as BSTRs, and events arrive through the
 * IUiEvents_Event interface.
 */
namespace UiPath {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes new UiSystemClass() create the native COM class by that
    /// CLSID. ComSourceInterfaces names IUiEvents as the outgoing event interface, and managed code
    /// subscribes to it through IUiEvents_Event.
    /// </summary>
    [ComImport()]
    [Guid("152E94B7-A0CA-45D1-BB2D-45656131A972")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("UiPath.IUiEvents\0")]
    public class UiSystemClass : IUiSystem, UiSystem, IUiEvents_Event {
        
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Cleanup();
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetClipboardText([MarshalAs(UnmanagedType.BStr)] string bstrText);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetClipboardText();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool IsOCRAvailable([In] UiOCREngine OCRType);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetActiveWindow([In] int nPid, [In] int nWnd);
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InstallJavaBridge([MarshalAs(UnmanagedType.Interface), In] UiPath.UiNode pUiNode);
        /// <summary>
        /// The native result is a SAFEARRAY of BSTR, which the marshaller turns into a managed
        /// string array.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern string[] GetOCRLanguages([In] UiOCREngine OCREngine);
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RunApplication([MarshalAs(UnmanagedType.BStr), In] string bstrCmd);
        /// <summary>
        /// DispId values fix the dispatch number each member has for late-bound callers, so they
        /// must stay the same if members are reordered in source.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void MonitorClick([In] UiMouseButton mouseBtn, [In] UiKeyModifier keyModifier, [In] UiEventMode eventMode);
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MonitorHover([In] int idle_time);
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int MonitorHotkey([MarshalAs(UnmanagedType.BStr), In] string key, [In] UiKeyModifier keyModifier);
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopMonitoring();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void CloseApp([MarshalAs(UnmanagedType.Interface), In] UiPath.UiNode pUiNode);
    }
}
