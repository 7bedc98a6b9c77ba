/*
 * Declares the creatable COM class for browser control, and constructing it makes the runtime
 * create the native object identified by the class Guid. Every method is an extern forwarded to
 * that object and returns a UiBrowser. Start opens a URL in a chosen UiBrowserType, while
 * Navigate, GoBack, GoForward, GoHome, refresh and Stop act on the page, and WaitPage takes an
 * integer timeout. Node events are exposed through IUiNodeEvents_Event.
 */
namespace UiPath
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComSourceInterfaces takes a null-separated list of interface names, hence the trailing null
    /// character. Here it names UiPath.IUiNodeEvents as the event source.
    /// </summary>
    [
        ClassInterface(ClassInterfaceType.None), ComImport, Guid("EA5E2583-0D30-48BE-9EDB-47B2235ACD10"), ComSourceInterfaces("UiPath.IUiNodeEvents\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)
    ]
    public class UiBrowserClass : IUiBrowser, UiBrowser, IUiNodeEvents_Event
    {
        /// <summary>
        /// Members are listed alphabetically, not in DispId order. Each DispId is what identifies a
        /// member to the native object, so Activate keeps 12 even though it is listed first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UiBrowser Activate();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UiBrowser Close();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UiBrowser GoBack();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UiBrowser GoForward();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UiBrowser GoHome();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UiBrowser Navigate([In, MarshalAs(UnmanagedType.BStr)] string bstrURL);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UiBrowser refresh();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UiBrowser Start([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] UiBrowserType browserType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UiBrowser Stop();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UiBrowser WaitPage([In] int timeout);
    }
}
