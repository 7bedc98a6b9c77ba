/*
 * Wraps a native window object created through COM. Each action method is an extern InternalCall
 * stub that the runtime forwards to the native object. Each of these methods hands back a UiWindow
 * interface, marshalled as a COM interface pointer.
 */
namespace UiPath {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// ComImport with this Guid makes new UiWindowClass() create the native class by that CLSID.
    /// Unlike the system class, it declares no ComSourceInterfaces, so it exposes no event
    /// interface to managed code.
    /// </summary>
    [Guid("D92DC76D-7E43-4AAB-A3F2-D81B890BA9E5")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class UiWindowClass : IUiWindow, UiWindow {
        
        // Methods
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UiPath.UiWindow FromActiveWindow();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern UiPath.UiWindow Close();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern UiPath.UiWindow Minimize();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern UiPath.UiWindow Maximize();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern UiPath.UiWindow Restore();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UiPath.UiWindow Hide();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(7)]
        public virtual extern UiPath.UiWindow Show();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(8)]
        public virtual extern UiPath.UiWindow BringToForeground();
        /// <summary>
        /// The four integers are passed by value to the native Move without any managed checking or
        /// conversion.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UiPath.UiWindow Move([In] int x, [In] int y, [In] int w, [In] int h);
        /// <summary>
        /// The getter and setter share DispId 10, which is how a COM property's get and put pair
        /// sits under one dispatch number; the value crosses as a plain int.
        /// </summary>
        [DispId(10)]
        public virtual extern int hWnd { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(10)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(10)] set; }
    }
}
