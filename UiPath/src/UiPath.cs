/*
 * Declares the managed views of COM interfaces for a UI node object, its event sink, an
 * IUnknown-only side interface and a region factory, so .NET code can call a COM server found
 * through the listed GUIDs. Every method is an InternalCall stub that the runtime forwards to the
 * COM object, marshaling strings as BSTRs, variants as object and interface pointers as the Ui*
 * types. Most IUiNode members take or return UiNode, so a caller gets a node from a factory such
 * as FromSelector, FromDesktop or FromWindow and then navigates, queries or acts on it. The order
 * of members in each interface fixes its vtable layout, so members must not be reordered, inserted
 * or removed.
 */
namespace UiPath
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no InterfaceType attribute, the runtime treats this ComImport interface as dual, so
    /// calls bind through vtable slots in declaration order while the DispIds serve late-bound
    /// callers. A failing HRESULT from any member here is turned into a managed exception, because
    /// none of them uses PreserveSig.
    /// </summary>
    [ComImport, Guid("0F76C1CC-3D77-4204-8050-777382467815"), TypeLibType((short) 0x10c0)]
    public interface IUiNode
    {
        /// <summary>
        /// The selector text crosses as a BSTR, and the node comes back as a UiNode interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiNode FromSelector([MarshalAs(UnmanagedType.BStr), In] string bstrSelector);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiNode FromScreenPoint([In] int x, [In] int y);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        UiNode FromWindow([MarshalAs(UnmanagedType.Interface), In] UiWindow pWnd);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        UiNode FromDesktop();
        /// <summary>
        /// The result is a SAFEARRAY of VARIANTs marshaled to object[], so callers must cast each
        /// element themselves, unlike FindFirst, which returns a typed UiNode.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_VARIANT)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        object[] FindAll([In] UiFindScope scope, [In, MarshalAs(UnmanagedType.BStr)] string nodeID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiNode FindFirst([In] UiFindScope scope, [In, MarshalAs(UnmanagedType.BStr)] string nodeID);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiNode TopParent();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiNode Parent();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        UiNode Next();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        UiNode Previous();
        /// <summary>
        /// The attribute value comes back as a VARIANT boxed into object, so its runtime type
        /// depends on what the COM object stores for that attribute.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        object Get([In, MarshalAs(UnmanagedType.BStr)] string bstrAttr);
        /// <summary>
        /// vValue is passed as a VARIANT, so any boxed primitive or string can be given. The UiNode
        /// return type lets calls be chained, but the shown code does not fix which node object is
        /// returned.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiNode Set([MarshalAs(UnmanagedType.BStr), In] string bstrAttr, [In, MarshalAs(UnmanagedType.Struct)] object vValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiNode WaitAttribute([MarshalAs(UnmanagedType.BStr), In] string bstrAttr, [MarshalAs(UnmanagedType.Struct), In] object vValue);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsValid();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSelector([In] bool refresh);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        bool HasAttribute([MarshalAs(UnmanagedType.BStr), In] string bstrAttr);
        /// <summary>
        /// dx and dy are passed through unchanged with the click, mouse button and input method
        /// choices. Like the other action members, it returns a UiNode so calls such as
        /// node.SetFocus().Click(...) can be written as one expression.
        /// </summary>
        [DispId(0x12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        UiNode Click([In] int dx, [In] int dy, [In] UiClickType clickType, [In] UiMouseButton mouseBtn, [In] UiInputMethod inputMethod);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiNode Hover([In] int dx, [In] int dy, [In] UiInputMethod inputMethod, [In] int time);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        UiNode WriteText([MarshalAs(UnmanagedType.BStr), In] string text, [In] UiInputMethod inputMethod);
        /// <summary>
        /// Compares this node with pNode on the COM side rather than by managed reference, so two
        /// different RCWs can still compare equal.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsEqual([In, MarshalAs(UnmanagedType.Interface)] UiNode pNode);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        UiNode Reset();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)]
        UiNode StartHighlight();
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiNode StopHighlight();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall)]
        UiNode WaitForReady([In] UiWaitForReadyLevels waitLevel);
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiNode FromUIElem([In, MarshalAs(UnmanagedType.IDispatch)] object pDispUIElem);
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiBrowser GetBrowser();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        UiWindow GetTopLevelWindow();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)]
        UiScrapeResult Scrape([MarshalAs(UnmanagedType.Interface), In] UiScrapeOptions pOptions);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall)]
        UiRegion FindString([MarshalAs(UnmanagedType.BStr), In] string bstrText, [In] int nOccurence, [In, MarshalAs(UnmanagedType.Interface)] UiScrapeOptions pOptions);
        [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall)]
        bool MatchSelector([MarshalAs(UnmanagedType.BStr), In] string bstrSelector, [In] bool matchChildren);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2f)]
        UiNode DragAndDrop([In] int x, [In] int y, [In, MarshalAs(UnmanagedType.Interface)] UiNode pTargetNode, [In] int targetX, [In] int targetY);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiNode GetFocus();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall)]
        UiNode SetFocus();
        [DispId(0x38), MethodImpl(MethodImplOptions.InternalCall)]
        void WaitDisappear();
        [DispId(0x3a), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsCoveredByAnotherWindow();
        [DispId(0x3b), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsVisible();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x31)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiNode WaitImage([MarshalAs(UnmanagedType.Interface), In] UiImage pImage, [In] double dAccuracy, [In] bool bAppear);
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiNode FromScreenRegion([MarshalAs(UnmanagedType.Interface), In] UiRegion pVal);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        UiRegion FindImage([MarshalAs(UnmanagedType.Interface), In] UiImage pImage, [In] double dAccuracy);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiImage Screenshot();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        UiNode SelectInteractive([In] UiSelectionType defaultType);
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowCaret();
        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall)]
        void HideCaret();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x34)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiRegion GetCaretPos();
        /// <summary>
        /// Unlike the other finders, the result comes back through a ref interface pointer instead
        /// of a return value, so the caller passes a UiNode variable, possibly null, and reads it
        /// after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x35)]
        void Child([MarshalAs(UnmanagedType.BStr)] string bstrSelector, [MarshalAs(UnmanagedType.Interface)] ref UiNode ppResult);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiNode ExpandClippingRegion(UiDirection direction);
        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiNode Clone();
        [DispId(60), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiNode BringIntoView();
    }

    /// <summary>
    /// Marked ComVisible(false) so it is not exported to COM. Its out bool parameter means a
    /// handler must assign pbCancel before returning.
    /// </summary>
    [ComVisible(false)]
    public delegate void IUiNodeEvents_CancelEventHandler(out bool pbCancel);

    /// <summary>
    /// A pure IDispatch event interface, so the COM server reaches its single member only through
    /// Invoke with DispId 1, and the vtable order here does not affect those calls.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("777361F3-AD6E-41E1-899F-870429095D84"), TypeLibType((short) 0x1000)]
    public interface IUiNodeEvents
    {
        /// <summary>
        /// PreserveSig keeps the HRESULT from being turned into an exception. pbCancel is passed by
        /// reference, so a sink can set it to true to signal cancellation back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void Cancel(ref bool pbCancel);
    }

    /// <summary>
    /// Derives only from IUnknown, so it has no DispIds and is reachable only by early-bound vtable
    /// calls, which makes the order of these members part of the binary contract.
    /// </summary>
    [Guid("1D575066-3158-4A4E-B019-D4B9F12C9105"), ComImport, TypeLibType((short) 0x80), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUiNodeInternal
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetHTMLElement();
        /// <summary>
        /// Both values are returned through out parameters, so the caller supplies variables for
        /// the IDispatch element and its index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetAccessibleData([MarshalAs(UnmanagedType.IDispatch)] out object ppOutAccessibleElement, out int ppOutAccIndex);
        /// <summary>
        /// nWnd is passed alongside the element and index, matching the window handle that GetHwnd
        /// returns as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAccessibleData([In] int nWnd, [In, MarshalAs(UnmanagedType.IDispatch)] object pAccessibleElement, [In] int nAccIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetHwnd();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProcessName();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetProcessID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        long GetJavaElement();
        /// <summary>
        /// Returns the VM id and the context value through out parameters. SetJavaData takes the
        /// same pair together with a window value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DetachFromJavaData(out int pVmID, out long pOutJavaCtx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetJavaData([In] int nWnd, [In] int nVmID, [In] long pJavaCtx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        UiTechnology GetTechnology();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetHTMLInternalID();
        /// <summary>
        /// Takes a window value and an HTML id, the counterpart of GetHTMLInternalID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetHTMLInternalData([In] int nWnd, [MarshalAs(UnmanagedType.BStr), In] string pBstrHtmlID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFriendlyName();
    }

    /// <summary>
    /// Dual like IUiNode, with a single member declared, so the GUID must match the registered
    /// interface for the cast from the COM object to succeed.
    /// </summary>
    [Guid("4AC399B5-0537-43DF-9763-1E2A16158F09"), ComImport, TypeLibType((short) 0x10c0)]
    public interface IUiRegion
    {
        /// <summary>
        /// The bounds are taken in the order left, right, top, bottom, not left, top, right,
        /// bottom, so for a box 100 wide and 50 high at (10, 20) the call is FromCoordinates(10,
        /// 110, 20, 70).
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiRegion FromCoordinates([In] int left, [In] int right, [In] int top, [In] int bottom);
    }
}
