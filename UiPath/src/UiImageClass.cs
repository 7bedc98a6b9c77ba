/*
 * Declares the creatable COM image class whose extern methods run in a native object. An image is
 * filled from Base64 text, a screen region or a file, written out with SaveFile, and searched with
 * FindAll for matches of another image at a double accuracy.
 */
namespace UiPath
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [
        ClassInterface(ClassInterfaceType.None), ComImport, Guid("9711A5C9-03F8-4EE8-A37E-DA531B3B3A2E"), TypeLibType(TypeLibTypeFlags.FCanCreate)
    ]
    public class UiImageClass : IUiImage, UiImage
    {
        /// <summary>
        /// FindAll returns a SAFEARRAY of VARIANT marshaled to object[], and the native side
        /// decides the element types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_VARIANT)]
        public virtual extern object[] FindAll([In, MarshalAs(UnmanagedType.Interface)] UiImage pImage, [In] double dAccuracy);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern void FromBase64([In, MarshalAs(UnmanagedType.BStr)] string bstrBase64);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void FromScreenRegion([In, MarshalAs(UnmanagedType.Interface)] UiRegion pRegion);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void LoadFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void SaveFile([In, MarshalAs(UnmanagedType.BStr)] string bstrPngFile);
        /// <summary>
        /// SelectInteractive returns a UiRegion, the same type that FromScreenRegion accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UiRegion SelectInteractive();
    }
}
