/*
 * Declares COM interop types for the native component's object and event interfaces, with XML-doc
 * warning 1591 silenced for all of them. Each event provider wraps a COM object's
 * IConnectionPointContainer. The first handler added looks up one connection point by interface
 * id, and each added handler gets its own sink helper, which is advised on that point and stores
 * the returned cookie. Callbacks from the source arrive on a sink helper, which forwards them to
 * the single delegate it holds. Removing a handler finds the first helper whose delegate equals it
 * and unadvises that helper's cookie; if it was the last helper, the connection point is released
 * so the next add starts over.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UiPath {
    
    
    /// <summary>
    ///Class IUiNodeEvents_SinkHelper.
    ///</summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IUiNodeEvents_SinkHelper : IUiNodeEvents
    {
        
        /// <summary>
        /// Handler that Cancel forwards to. The provider sets it only after Advise has returned, so
        /// a callback arriving in that gap finds null and is ignored.
        /// </summary>
        public IUiNodeEvents_CancelEventHandler m_CancelDelegate;
        
        /// <summary>
        /// Cookie returned by Advise. remove_Cancel passes it to Unadvise to detach this one helper
        /// and no other.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The COM source calls this through IUiNodeEvents. Whatever the handler assigns to its out
        /// parameter is written back through the ref parameter to the caller. With no handler set,
        /// param0 keeps the value the caller passed in.
        /// </summary>
        public void Cancel(ref bool param0)
        {
            if ((this.m_CancelDelegate != null))
            {
                this.m_CancelDelegate(out param0);
            }
        }
        
        /// <summary>
        /// Internal, so helpers are created only inside this assembly, in practice by add_Cancel,
        /// which fills both fields after advising.
        /// </summary>
        internal IUiNodeEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_CancelDelegate = null;
        }
    }
    
    /// <summary>
    ///Class IUiNodeEvents_EventProvider.
    ///</summary>
    internal sealed class IUiNodeEvents_EventProvider : IUiNodeEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Source object given to the constructor. Init asks it for the connection point, and
        /// nothing else reads it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One sink helper per added handler, in the order they were added. It is null until Init
        /// runs and becomes null again when the last helper is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means either not yet initialized or fully torn down. add_Cancel checks this field
        /// to decide whether Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Builds the event interface id from a fixed 16-byte array, asks the container for the
        /// matching connection point, and starts an empty helper list. It is only called from
        /// add_Cancel, under the provider lock, when no connection point is held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            System.Guid piid;
            // Guid(byte[]) needs exactly 16 bytes, and it reads them in its own field order, so
            // reordering the array changes the id.
            byte[] tmp = new byte[16];
            
            tmp[0] = ((byte)(243));
            tmp[1] = ((byte)(97));
            tmp[2] = ((byte)(115));
            tmp[3] = ((byte)(119));
            tmp[4] = ((byte)(110));
            tmp[5] = ((byte)(173));
            tmp[6] = ((byte)(225));
            tmp[7] = ((byte)(65));
            tmp[8] = ((byte)(137));
            tmp[9] = ((byte)(159));
            tmp[10] = ((byte)(135));
            tmp[11] = ((byte)(4));
            tmp[12] = ((byte)(41));
            tmp[13] = ((byte)(9));
            tmp[14] = ((byte)(93));
            tmp[15] = ((byte)(132));
            piid = new System.Guid(tmp);
            // The ComTypes declaration of FindConnectionPoint turns a failing HRESULT into an
            // exception. That exception leaves add_Cancel, which still releases its lock in the
            // finally block.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref piid, out pCP);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Locks on the provider itself, so adds and removes on one provider don't interleave. A
        /// new helper is made on every call, so adding the same delegate twice creates two sinks
        /// and two callbacks per event.
        /// </summary>
        public void add_Cancel(IUiNodeEvents_CancelEventHandler param0)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IUiNodeEvents_SinkHelper sinkHelper = new IUiNodeEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the helper to the COM source and returns the cookie. If Advise
                // throws, the helper is never stored in the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_CancelDelegate = param0;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one helper: the first one, in add order, whose delegate equals param0 by
        /// Delegate.Equals. Calling this for a handler that was never added, or before any add,
        /// changes nothing.
        /// </summary>
        public void remove_Cancel(IUiNodeEvents_CancelEventHandler param0)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // The count is read before removal. The loop breaks right after RemoveAt, so
                    // the stale bound is never used on the shortened list.
                    int numEventSinkHelpers = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < numEventSinkHelpers); 
                    i = (i + 1)
                    )
                    {
                        IUiNodeEvents_SinkHelper helper = ((IUiNodeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_CancelDelegate != null) 
                                    && (helper.m_CancelDelegate.Equals(param0) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // A count of 1 means the list is now empty, so the connection point is
                            // released and both fields are cleared. The next add_Cancel then runs
                            // Init again.
                            if ((numEventSinkHelpers == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException when param0 does not implement
        /// IConnectionPointContainer. No connection point is looked up until the first handler is
        /// added.
        /// </summary>
        public IUiNodeEvents_EventProvider(object param0)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(param0));
        }
        
        /// <summary>
        /// Dispose does not touch the connection point or the helpers. Sinks are detached only
        /// through remove_Cancel.
        /// </summary>
        public void Dispose()
        {
            // C# refuses a direct Finalize call; the provider declares no finalizer, so the call
            // reached Object.Finalize, which does nothing.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    ///Class IUiEvents_SinkHelper.
    ///</summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IUiEvents_SinkHelper : IUiEvents
    {
        
        /// <summary>
        /// Set only on helpers created by add_OnUiMouse. On keyboard helpers it stays null, so
        /// OnUiMouse calls reaching them are dropped.
        /// </summary>
        public IUiEvents_OnUiMouseEventHandler m_OnUiMouseDelegate;
        
        /// <summary>
        /// Set only on helpers created by add_OnUiKeyboard. Mouse helpers leave it null and ignore
        /// keyboard callbacks.
        /// </summary>
        public IUiEvents_OnUiKeyboardEventHandler m_OnUiKeyboardDelegate;
        
        /// <summary>
        /// Cookie from Advise, which the matching remove method passes to Unadvise.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Each helper is advised as a full IUiEvents sink, so the source calls both methods on
        /// every helper. Only the method whose delegate is set does anything.
        /// </summary>
        public void OnUiMouse(UiEventInfo param0)
        {
            if ((this.m_OnUiMouseDelegate != null))
            {
                this.m_OnUiMouseDelegate(param0);
            }
        }
        
        /// <summary>
        /// Mirrors OnUiMouse for keyboard callbacks. The event info object is passed to the handler
        /// unchanged.
        /// </summary>
        public void OnUiKeyboard(UiEventInfo param0)
        {
            if ((this.m_OnUiKeyboardDelegate != null))
            {
                this.m_OnUiKeyboardDelegate(param0);
            }
        }
        
        /// <summary>
        /// Both delegates start null. The add method that creates the helper fills in exactly one
        /// of them.
        /// </summary>
        internal IUiEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnUiMouseDelegate = null;
            m_OnUiKeyboardDelegate = null;
        }
    }
    
    /// <summary>
    ///Class IUiEvents_EventProvider.
    ///</summary>
    internal sealed class IUiEvents_EventProvider : IUiEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Container given to the constructor, which is used only by Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Mouse and keyboard helpers share this one list, in the order they were added. It is null
        /// before the first add and after the last removal of either kind.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// A single connection point serves both event kinds. Null tells either add method to run
        /// Init first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same sequence as the node-event Init, but with this provider's own 16-byte interface id.
        /// It runs only under the lock, when no connection point is held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            System.Guid piid;
            byte[] tmp = new byte[16];
            
            tmp[0] = ((byte)(222));
            tmp[1] = ((byte)(227));
            tmp[2] = ((byte)(227));
            tmp[3] = ((byte)(146));
            tmp[4] = ((byte)(178));
            tmp[5] = ((byte)(72));
            tmp[6] = ((byte)(64));
            tmp[7] = ((byte)(75));
            tmp[8] = ((byte)(147));
            tmp[9] = ((byte)(229));
            tmp[10] = ((byte)(112));
            tmp[11] = ((byte)(201));
            tmp[12] = ((byte)(31));
            tmp[13] = ((byte)(49));
            tmp[14] = ((byte)(29));
            tmp[15] = ((byte)(31));
            piid = new System.Guid(tmp);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref piid, out pCP);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Creates and advises a fresh mouse-only helper on every call, even for a delegate that
        /// was already added.
        /// </summary>
        public void add_OnUiMouse(IUiEvents_OnUiMouseEventHandler param0)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IUiEvents_SinkHelper sinkHelper = new IUiEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnUiMouseDelegate = param0;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Scans every helper, but keyboard helpers never match here because their mouse delegate
        /// is null. Only the first matching helper is removed.
        /// </summary>
        public void remove_OnUiMouse(IUiEvents_OnUiMouseEventHandler param0)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // This counts helpers of both kinds. The connection point is therefore
                    // released only when the removed helper is the last one of either kind. For
                    // example, with one mouse and one keyboard helper, removing the mouse handler
                    // leaves the point advised.
                    int numEventSinkHelpers = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < numEventSinkHelpers); 
                    i = (i + 1)
                    )
                    {
                        IUiEvents_SinkHelper helper = ((IUiEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_OnUiMouseDelegate != null) 
                                    && (helper.m_OnUiMouseDelegate.Equals(param0) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same as add_OnUiMouse, but stores the handler in the keyboard slot, so the new helper
        /// only forwards OnUiKeyboard.
        /// </summary>
        public void add_OnUiKeyboard(IUiEvents_OnUiKeyboardEventHandler param0)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IUiEvents_SinkHelper sinkHelper = new IUiEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnUiKeyboardDelegate = param0;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches only keyboard helpers. The shared count decides the teardown, as in
        /// remove_OnUiMouse.
        /// </summary>
        public void remove_OnUiKeyboard(IUiEvents_OnUiKeyboardEventHandler param0)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int numEventSinkHelpers = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < numEventSinkHelpers); 
                    i = (i + 1)
                    )
                    {
                        IUiEvents_SinkHelper helper = ((IUiEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_OnUiKeyboardDelegate != null) 
                                    && (helper.m_OnUiKeyboardDelegate.Equals(param0) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only stores the container. Casting an object without IConnectionPointContainer throws
        /// InvalidCastException here.
        /// </summary>
        public IUiEvents_EventProvider(object param0)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(param0));
        }
        
        /// <summary>
        /// Leaves advised sinks and the connection point untouched. Handlers are detached through
        /// the remove methods.
        /// </summary>
        public void Dispose()
        {
            // C# refuses a direct Finalize call; the provider declares no finalizer, so the call
            // reached Object.Finalize, which does nothing.
            System.GC.SuppressFinalize(this);
        }
    }
    
    
    /// <summary>
    /// Navigation interface of the browser object. The DispId on each method must match the native
    /// interface for calls made through dispatch ids.
    /// </summary>
    [ComImport()]
    [Guid("8F65E939-920D-4551-A9A8-56EE96B3C076")]
    [TypeLibType(((short)(4288)))]
    public interface IUiBrowser
    {
        
        /// <summary>
        /// bstrURL is marshalled as a BSTR, and the browser object comes back as a UiBrowser
        /// interface pointer.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiBrowser Start([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] UiBrowserType browserType);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiBrowser Navigate([In, MarshalAs(UnmanagedType.BStr)] string bstrURL);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiBrowser Close();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiBrowser refresh();
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiBrowser Stop();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiBrowser GoHome();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiBrowser GoBack();
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiBrowser GoForward();
        
        /// <summary>
        /// timeout is passed through as a plain int. Its unit is set by the native side.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiBrowser WaitPage([In] int timeout);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiBrowser Activate();
    }
    
    /// <summary>
    /// Outgoing event interface that IUiEvents_SinkHelper implements. The source identifies the two
    /// callbacks by DispIds 1 and 2.
    /// </summary>
    [ComImport()]
    [Guid("92E3E3DE-48B2-4B40-93E5-70C91F311D1F")]
    [TypeLibType(((short)(4096)))]
    [InterfaceType(((short)(2)))]
    public interface IUiEvents
    {
        
        /// <summary>
        /// PreserveSig stops the interop layer from wrapping this method in HRESULT handling.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void OnUiMouse([In, MarshalAs(UnmanagedType.Interface)] UiEventInfo pEventInfo);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void OnUiKeyboard([In, MarshalAs(UnmanagedType.Interface)] UiEventInfo pEventInfo);
    }
    
    /// <summary>
    /// Delegate IUiEvents_OnUiKeyboardEventHandler
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IUiEvents_OnUiKeyboardEventHandler([In, MarshalAs(UnmanagedType.Interface)] UiEventInfo pEventInfo);
    
    /// <summary>
    /// Delegate IUiEvents_OnUiMouseEventHandler
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IUiEvents_OnUiMouseEventHandler([In, MarshalAs(UnmanagedType.Interface)] UiEventInfo pEventInfo);
    
    /// <summary>
    /// Image operations interface, which works with UiRegion and other UiImage objects.
    /// </summary>
    [ComImport()]
    [Guid("072DB30D-4F84-4D9C-B957-D1240DD8B9A0")]
    [TypeLibType(((short)(4288)))]
    public interface IUiImage
    {
        
        /// <summary>
        /// Takes the region as a COM interface pointer and fills this image from that area of the
        /// screen.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FromScreenRegion([In, MarshalAs(UnmanagedType.Interface)] UiRegion pRegion);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveFile([In, MarshalAs(UnmanagedType.BStr)] string bstrPngFile);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiRegion SelectInteractive();
        
        /// <summary>
        /// Returns a SAFEARRAY of VARIANTs as an untyped object[]. UiFactory.CastArray can turn it
        /// into typed wrappers. dAccuracy is passed through as a double.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_VARIANT)]
        object[] FindAll([In, MarshalAs(UnmanagedType.Interface)] UiImage pImage, [In] double dAccuracy);
        
        /// <summary>
        /// The Base64 text is sent to the native side as a BSTR.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FromBase64([In, MarshalAs(UnmanagedType.BStr)] string bstrBase64);
    }
}
#pragma warning restore 1591
