/*
 * Connects native objects to managed ones. Native callback objects keep a 32-bit GCHandle at a
 * fixed offset, and matching Init*Root, Get*, Set* and Free*Root helpers allocate, read, retarget
 * and release that handle. Raise* and On* helpers use the handle to send native callbacks to the
 * managed target, and Wrap* helpers turn native interface pointers into new managed wrappers. A
 * second group handles a UTF-16 string and iterator layout, byte allocation with a 32-byte aligned
 * path for large blocks, and a stream adapter that maps native seek, length and position calls
 * onto System.IO.Stream. The last part handles module load and unload: counting loads, reporting
 * the failing step, running exit callbacks, and an exit list of encoded pointers guarded by a
 * reference-counted Monitor lock.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using CrtImplementationDetails;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps this static at one address for its whole lifetime, so a raw
	/// pointer to it stays valid. ResetVtablesProgress writes NotStarted back into it.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress vtablesProgress;

	/// <summary>
	/// Guard for OnDomainUnload. The first Interlocked.Exchange from 0 to 1 wins, and later unload
	/// calls see 1 and skip the callbacks. ResetUninitialized sets it back to 0 so the guard can
	/// fire again.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitialized;

	/// <summary>
	/// Like the other Progress fields, it holds a stage marker whose only write here is the
	/// NotStarted reset in ResetNativeProgress.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress nativeProgress;

	/// <summary>
	/// OnDomainUnload does nothing while this is 0, so an unload that comes before a completed load
	/// runs no exit callbacks. ResetInitialized writes 0 back.
	/// </summary>
	[FixedAddressValueType]
	internal static int initialized;

	/// <summary>
	/// ResetPerProcessProgress writes NotStarted into this field. No other method here reads it or
	/// changes it.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress perProcessProgress;

	/// <summary>
	/// ResetDefaultDomain sets this to false. No other method here writes it.
	/// </summary>
	[FixedAddressValueType]
	internal static bool isDefaultDomain;

	/// <summary>
	/// ResetPerAppDomainProgress puts this back to NotStarted, the same way the other progress
	/// fields are reset.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress perAppDomainProgress;

	/// <summary>
	/// End of the appdomain exit list, one entry past the last one stored, kept in EncodePointer
	/// form. It has to go through DecodePointer before any arithmetic, as _atexit_helper does with
	/// the end pointer it is given.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value for the lock object. Null means GetLockObject has nothing to return.
	/// SetLockObject clears it before handing the new object to atn.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* lockHandle;

	/// <summary>
	/// Counts AddLockRef calls that ReleaseLockRef has not yet matched. AddLockRef restarts it at 0
	/// whenever it creates a new lock object, and the drop to 0 in ReleaseLockRef triggers atp.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static int lockRefCount;

	/// <summary>
	/// Capacity of the appdomain exit list in 4-byte entries, not bytes. _initatexit_app_domain
	/// starts it at 32 for a 128-byte block, and _atexit_helper grows a size counted the same way.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Start of the appdomain exit list, stored encoded. The block comes from Marshal.AllocHGlobal,
	/// so any resize must pass the decoded address to ReAllocHGlobal, as _atexit_helper does.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Reverses EncodePointer for the current process. _atexit_helper decodes the stored begin and
	/// end of an exit list through this before it measures or writes the list.
	/// </summary>
	[DllImport("KERNEL32.dll", SetLastError = false, ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	/// <summary>
	/// Turns a pointer into an encoded form that only DecodePointer in the same process turns back.
	/// The exit-list begin and end pointers are stored only in this form.
	/// </summary>
	[DllImport("KERNEL32.dll", SetLastError = false, ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	/// <summary>
	/// The native routines declared from here down take raw pointers and integers. In this class
	/// memmove backs MoveChars, _invalid_parameter_noinfo_noreturn handles a failed
	/// AllocateAligned, terminate and the two current-exception accessors serve
	/// TerminateOnCppException, and _cexit runs from NativeExitCallback.
	/// </summary>
	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxQueryExceptionSize();

	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Plain allocation. Allocate calls it directly. AllocateChars and AllocateBytes use it for
	/// blocks of 1 to 4095 bytes, and AllocateAligned uses it for its padded block, treating a zero
	/// result as failure.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void* @new(uint p0);

	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __ExceptionPtrDestroy(void* p0);

	/// <summary>
	/// Takes the block and its size in bytes; used as the sized release below it.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void deleteBlock(void* p0, uint p1);

	/// <summary>
	/// Sized release used by the Delete* helpers. The size they pass is the object's byte size: 8
	/// for the single-handle callback objects, 12 and 16 for the two text-edit callback layouts.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void delete(void* p0, uint p1);

	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __std_exception_destroy(__std_exception_data* p0);

	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	/// <summary>
	/// Win32 heap release. It takes a heap handle such as the one GetProcessHeap returns, flags,
	/// and the block, and returns nonzero on success.
	/// </summary>
	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int HeapFree(void* p0, uint p1, void* p2);

	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* GetProcessHeap();

	/// <summary>
	/// Win32 heap allocation: heap handle, flags, then a byte count. It returns null when the
	/// request cannot be met and no exception-raising flag is passed.
	/// </summary>
	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* HeapAlloc(void* p0, uint p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void* newBlock(uint p0);

	/// <summary>
	/// Returns nonzero when the module reference taken by LoadLibraryW was released.
	/// </summary>
	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int FreeLibrary(HINSTANCE__* p0);

	/// <summary>
	/// Takes a zero-terminated UTF-16 module path and returns null on failure.
	/// </summary>
	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern HINSTANCE__* LoadLibraryW(char* p0);

	/// <summary>
	/// Unsized release. DeleteManagedStream uses this one where the other delete helpers pass a
	/// size.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void delete(void* p0);

	/// <summary>
	/// Both error raisers take a zero-terminated 8-bit message.
	/// </summary>
	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void throwLengthError(sbyte* p0);

	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void throwOutOfRange(sbyte* p0);

	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	/// <summary>
	/// Unlike most of the runtime helpers here, this uses the standard calling convention. It takes
	/// the exception object and its _s__ThrowInfo description.
	/// </summary>
	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// The count is in bytes. MoveChars doubles its character count before calling, and overlapping
	/// ranges are allowed.
	/// </summary>
	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// NativeExitCallback calls this only while wc is set, then clears wc.
	/// </summary>
	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void Sleep(uint p0);

	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void abort();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void __security_init_cookie();

	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// Returns the address of the slot that holds the current exception's context.
	/// TerminateOnCppException writes into it.
	/// </summary>
	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void** __current_exception_context();

	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void terminate();

	/// <summary>
	/// Returns the address of the slot that holds the current exception record.
	/// TerminateOnCppException stores the record pointer there before terminating.
	/// </summary>
	[DllImport("", SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void** __current_exception();

	internal unsafe static void DestroyExceptionPtr(std.exception_ptr* self)
	{
		// Hands the exception_ptr storage to the native destroy routine. The storage itself is not
		// freed here.
		__ExceptionPtrDestroy(self);
	}

	[SpecialName]
	internal unsafe static std.exception_ptr* AssignExceptionPtr(std.exception_ptr* self, std.exception_ptr* _Rhs)
	{
		// The native copy does the work. Returning self lets the call serve as the value of an
		// assignment, the same as the other Assign* helpers.
		__ExceptionPtrCopy(self, _Rhs);
		return self;
	}

	/// <summary>
	/// Copies the first word and clears the second, so the copy starts with its second word empty.
	/// </summary>
	[SpecialName]
	internal unsafe static std._Iterator_base12* AssignIteratorBase(std._Iterator_base12* self, std._Iterator_base12* _Right)
	{
		*(int*)((nint)self + 4) = 0;
		*(int*)self = *(int*)_Right;
		return self;
	}

	/// <summary>
	/// Unlike AssignIteratorBase, this copies only the first word and leaves the second untouched.
	/// </summary>
	internal unsafe static std._Iterator_base12* CopyIteratorBase(std._Iterator_base12* self, std._Iterator_base12* _Right)
	{
		*(int*)self = *(int*)_Right;
		// The second word of self keeps whatever it held before. AssignIteratorBase is the variant
		// that clears it.
		return self;
	}

	/// <summary>
	/// A null pointer gives null rather than an empty string. The text is read up to the first zero
	/// char.
	/// </summary>
	internal unsafe static string ToManagedString(char* s)
	{
		// new string(char*) copies the characters, so the managed string stays valid after the
		// native buffer is freed.
		return (s != null) ? new string(s) : null;
	}

	/// <summary>
	/// Bit 0 of flags also frees the 8-byte object after the handle at offset 4 has been released.
	/// Without that bit only the handle is released.
	/// </summary>
	internal unsafe static void* DeleteDocEvents(GARRIMEX.Interop.CDocEvents* self, uint flags)
	{
		// The handle is released before the memory. The slot at offset 4 lies inside the object,
		// so freeing the 8 bytes first would leave the handle to be read from released memory.
		FreeDocumentRoot((eo*)((nint)self + 4));
		// Bit 0 asks for the memory to be freed as well. With flags 0 the object is only emptied,
		// and its memory stays with whoever owns it.
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		// The address passed in is returned on both paths, including after it was freed.
		return self;
	}

	/// <summary>
	/// Same handle release as DeleteDocEvents, with no flag check and no free.
	/// </summary>
	internal unsafe static void DestructDocEvents(GARRIMEX.Interop.CDocEvents* self)
	{
		FreeDocumentRoot((eo*)((nint)self + 4));
	}

	internal unsafe static void* DeletePlayerStatus(GARRIMEX.Interop.Media.CPlayerStatus* self, uint flags)
	{
		// Same release-then-free order as DeleteDocEvents, with the player handle in the slot at
		// offset 4.
		FreePlayerRoot((en*)((nint)self + 4));
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	internal unsafe static void DestructPlayerStatus(GARRIMEX.Interop.Media.CPlayerStatus* self)
	{
		// Releases the player handle only. The 8-byte object's memory is left in place.
		FreePlayerRoot((en*)((nint)self + 4));
	}

	internal unsafe static void* DeleteJSEvents(GARRIMEX.Interop.JS.CJSEvents* self, uint flags)
	{
		// Same pattern for the JS app handle at offset 4, again for an 8-byte object.
		FreeJSAppRoot((em*)((nint)self + 4));
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	internal unsafe static void DestructJSEvents(GARRIMEX.Interop.JS.CJSEvents* self)
	{
		// Releases the JS app handle and leaves the object's memory alone, so RaiseJSEvent must
		// not run on this object afterward.
		FreeJSAppRoot((em*)((nint)self + 4));
	}

	/// <summary>
	/// Every Free*Root helper frees the handle stored as a 32-bit value in the slot and then writes
	/// 0. A second call on the same slot then fails, because a zero handle cannot be freed.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeJSAppRoot(em* self)
	{
		// The stored 32-bit value is widened back to IntPtr. Converting 0 to a GCHandle throws
		// InvalidOperationException, which is how a second free on the same slot fails.
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		// After Free, the CJSApp can be collected once nothing else refers to it.
		gCHandle.Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// Every Init*Root helper pins no memory. It allocates a normal handle that keeps the target
	/// alive until the matching Free*Root runs, and stores the handle in the first 4 bytes of the
	/// slot.
	/// </summary>
	internal unsafe static em* InitJSAppRoot(em* self, GARRIMEX.Interop.JS.CJSApp t)
	{
		// GCHandle.Alloc(object) makes a Normal handle. Its value is narrowed to 32 bits to fit
		// the 4-byte slot, the same pointer width that the 4-byte offsets throughout this class
		// rely on.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)self = (int)intPtr.ToPointer();
		// Each Init must be matched by one Free before the slot is initialized again, because the
		// old value is overwritten without being freed.
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreePlayerRoot(en* self)
	{
		// Same three steps as FreeJSAppRoot: read, free, zero. DeletePlayerStatus and
		// DestructPlayerStatus call it.
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)self = 0;
	}

	internal unsafe static en* InitPlayerRoot(en* self, GARRIMEX.Interop.Media.CPlayer t)
	{
		// The CPlayer stays reachable through this handle, so RaisePlayerState can reach it from
		// native code until FreePlayerRoot runs.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeDocumentRoot(eo* self)
	{
		// DeleteDocEvents and DestructDocEvents release the document handle through this. Zeroing
		// the slot afterward means a later GetDocument on it throws rather than reading a stale
		// handle.
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)self = 0;
	}

	internal unsafe static eo* InitDocumentRoot(eo* self, GARRIMEX.Interop.CBaseDocument t)
	{
		// The CBaseDocument stays reachable through this handle, so RaiseDocEvent can reach it
		// from native callbacks until FreeDocumentRoot runs.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// Every Wrap* helper turns a null native pointer into null and otherwise creates a new
	/// wrapper. Two calls for the same pointer give two distinct wrappers.
	/// </summary>
	internal unsafe static GARRIMEX.Interop.Graphics.CBitmapData WrapBitmapData(GARRIMEX.Graphics.IBitmapData* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Graphics.CBitmapData(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.CSequentialStream WrapSequentialStream(GARRIMEX.ISequentialStream* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.CSequentialStream(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.CSequentialStream WrapManagedStream(GARRIMEX.Interop.CManagedStream* pNative)
	{
		// CManagedStream* is passed as ISequentialStream* at the same address. A C# pointer cast
		// never adjusts the address, unlike the explicit +4 in WrapPdfInkLineSegment.
		return (pNative != null) ? new GARRIMEX.Interop.CSequentialStream((GARRIMEX.ISequentialStream*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.Graphics.CInkImage WrapInkImage(GARRIMEX.Graphics.IInkImage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Graphics.CInkImage(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Graphics.CDrawingContext WrapDrawingContext(GARRIMEX.Graphics.IDrawingContext* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Graphics.CDrawingContext(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Barcode.CBarcode WrapBarcode(GARRIMEX.Barcode.IBarcode* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Barcode.CBarcode(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CDocument WrapPdfDocument(GARRIMEX.PDF.IDocument* pNative)
	{
		// The PDF document pointer is passed as IBaseDocument* at an unchanged address, the type
		// the wrapper's constructor takes. The XPS, invoice, XFA and part-document wrappers do the
		// same.
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CDocument((GARRIMEX.IBaseDocument*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CPackage WrapXpsPackage(GARRIMEX.XPS.IPackage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CPackage((GARRIMEX.IBaseDocument*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.OOXML.CPackage WrapOoxmlPackage(GARRIMEX.OOXML.IPackage* pNative)
	{
		// No cast is needed here: the wrapper takes the OOXML package interface as it is.
		return (pNative != null) ? new GARRIMEX.Interop.OOXML.CPackage(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.CTextDocument WrapTextDocument(GARRIMEX.ITextDocument* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.CTextDocument(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.XHTML.CRichTextDocument WrapRichTextDocument(GARRIMEX.XHTML.IRichTextDocument* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XHTML.CRichTextDocument(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.CImageDocument WrapImageDocument(GARRIMEX.IImageDocument* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.CImageDocument(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.OCF.CPackage WrapOcfPackage(GARRIMEX.OCF.IPackage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.OCF.CPackage(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PALM.CPackage WrapPalmPackage(GARRIMEX.PALM.IPackage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PALM.CPackage(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.FB.CPackage WrapFbPackage(GARRIMEX.FB.IPackage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.FB.CPackage(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.ZIP.CPackage WrapZipPackage(GARRIMEX.ZIP.IPackage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.ZIP.CPackage(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.CFragmentDocument WrapFragmentDocument(GARRIMEX.IFragmentDocument* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.CFragmentDocument(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.CCompositeDocument WrapCompositeDocument(GARRIMEX.ICompositeDocument* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.CCompositeDocument(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.CAcquisitionDocument WrapAcquisitionDocument(GARRIMEX.IAcquisitionDocument* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.CAcquisitionDocument(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Layout.CDocument WrapLayoutDocument(GARRIMEX.Layout.IDocument* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Layout.CDocument(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.XMP.CDocument WrapXmpDocument(GARRIMEX.XMP.IDocument* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XMP.CDocument(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CInvoiceDocument WrapInvoiceDocument(GARRIMEX.EInvoice.IInvoiceDocument* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CInvoiceDocument((GARRIMEX.IBaseDocument*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.Media.CMedia WrapMedia(GARRIMEX.Media.IMedia* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Media.CMedia(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.XHTML.CTextBox WrapTextBox(GARRIMEX.XHTML.ITextBox* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XHTML.CTextBox(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.NAV.CNavPackage WrapNavPackage(GARRIMEX.NAV.INavPackage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.NAV.CNavPackage(pNative) : null;
	}

	/// <summary>
	/// Copies nothing; only self is returned.
	/// </summary>
	[SpecialName]
	internal unsafe static std.fa* AssignAllocator(std.fa* self, std.fa* other)
	{
		// Copying nothing is enough because this allocator type holds no state of its own.
		// GetStringAllocator relies on the same fact by handing out the string's address as the
		// allocator.
		return self;
	}

	[SpecialName]
	internal unsafe static std.fb* AssignAllocator(std.fb* self, std.fb* other)
	{
		// Same no-op as the std.fa overload, for the second allocator type.
		return self;
	}

	/// <summary>
	/// The first byte is the color type tag. The three bytes after it are the components, set to 0.
	/// </summary>
	internal unsafe static GARRIMEX.sx_color_i_rgb* InitColorRgb(GARRIMEX.sx_color_i_rgb* self)
	{
		*(sbyte*)self = 2;
		*(sbyte*)((nint)self + 1) = 0;
		*(sbyte*)((nint)self + 2) = 0;
		*(sbyte*)((nint)self + 3) = 0;
		return self;
	}

	/// <summary>
	/// Only the type byte is set. The components are left as they were.
	/// </summary>
	internal unsafe static GARRIMEX.sx_color* InitColor(GARRIMEX.sx_color* self, byte ct)
	{
		*(byte*)self = ct;
		// GetColorType reads this same byte back. InitColorMulti and InitColorMultiFloat follow
		// the same type-byte-only rule.
		return self;
	}

	/// <summary>
	/// Placement form: the size is ignored and no memory is allocated. The object is built in
	/// _Where.
	/// </summary>
	internal unsafe static void* @new(uint size, void* _Where, bg.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// The tag only picks this overload; its value is never read. Every tagged placement overload
	/// in this class returns _Where in the same way.
	/// </summary>
	internal unsafe static void* @new(uint size, void* _Where, bw.__clr_placement_new_t tag)
	{
		return _Where;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool OnLoadPage(GARRIMEX.Interop.CLoadStatus* self, uint ind)
	{
		// Reads the load status object through the handle at offset 4 and passes on the page
		// index. The bool result goes back to native code as one byte. If no status was set, the
		// call on null throws NullReferenceException.
		return GetLoadStatus((gp*)((nint)self + 4)).OnPage(ind);
	}

	/// <summary>
	/// Reads the target of the handle in the slot. It returns null while no status has been set
	/// after InitLoadStatusRoot.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static GARRIMEX.NET.ILoadStatus GetLoadStatus(gp* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		// A null target casts to null without error. A target of another type would make the cast
		// throw InvalidCastException.
		return (GARRIMEX.NET.ILoadStatus)gCHandle.Target;
	}

	/// <summary>
	/// Replaces the target but keeps the same handle, so the native side's stored value stays
	/// valid.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static gp* SetLoadStatus(gp* self, GARRIMEX.NET.ILoadStatus t)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		// Only Target changes. The 32-bit value in the slot, which native code may hold, is the
		// same before and after.
		gCHandle.Target = t;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeLoadStatusRoot(gp* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		// Zeroing the slot after Free makes a repeated release throw instead of freeing a handle
		// value that may have been reused.
		gCHandle.Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// The handle starts out empty. SetLoadStatus fills it later without allocating a new handle.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static gp* InitLoadStatusRoot(gp* self)
	{
		// GCHandle.Alloc(null) gives a live, allocated handle with no target, so GetLoadStatus on
		// a fresh slot returns null rather than throwing.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	internal unsafe static GARRIMEX.Interop.CLoadProvider WrapLoadProvider(GARRIMEX.ILoadProvider* pNative)
	{
		// Load providers are wrapped like every other interface: a null pointer gives null,
		// otherwise a new wrapper.
		return (pNative != null) ? new GARRIMEX.Interop.CLoadProvider(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.ZIP.CFolder WrapZipFolder(GARRIMEX.ZIP.IFolder* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.ZIP.CFolder(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.ZIP.CStream WrapZipStream(GARRIMEX.ZIP.IStream* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.ZIP.CStream(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, bk.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.sx_color_multi_float* InitColorMultiFloat(GARRIMEX.Interop.sx_color_multi_float* self, byte ct)
	{
		*(byte*)self = ct;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool RaiseDocEvent(GARRIMEX.Interop.CDocEvents* self, GARRIMEX.IDocEvent* pEvent)
	{
		// The native event is first turned into a managed event object by
		// CDocEvent.GetEventByType. It is then raised on the document held at offset 4, and the
		// document's bool result goes back to native code as one byte.
		return GetDocument((eo*)((nint)self + 4)).RaiseEvent(GARRIMEX.Interop.CDocEvent.GetEventByType(pEvent));
	}

	[SecuritySafeCritical]
	internal unsafe static GARRIMEX.Interop.CBaseDocument GetDocument(eo* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		// The cast throws InvalidCastException if the handle holds anything but a CBaseDocument.
		// InitDocumentRoot stores only that type.
		return (GARRIMEX.Interop.CBaseDocument)gCHandle.Target;
	}

	internal unsafe static GARRIMEX.Interop.CSearchProvider WrapSearchProvider(GARRIMEX.ISearchProvider* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.CSearchProvider(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.CPrintProvider WrapPrintProvider(GARRIMEX.IPrintProvider* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.CPrintProvider(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.COutlineItem WrapOutlineItem(GARRIMEX.IOutlineItem* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.COutlineItem(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.CAcquisitionDevice WrapAcquisitionDevice(GARRIMEX.IAcquisitionDevice* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.CAcquisitionDevice(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.CAcquisitionDevices WrapAcquisitionDevices(GARRIMEX.IAcquisitionDevices* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.CAcquisitionDevices(pNative) : null;
	}

	/// <summary>
	/// The same layout as InitColorRgb plus a fourth component at offset 4, set to 255.
	/// </summary>
	internal unsafe static GARRIMEX.sx_color_i_rgba* InitColorRgba(GARRIMEX.sx_color_i_rgba* self)
	{
		*(sbyte*)self = 3;
		*(sbyte*)((nint)self + 1) = 0;
		*(sbyte*)((nint)self + 2) = 0;
		*(sbyte*)((nint)self + 3) = 0;
		*(sbyte*)((nint)self + 4) = unchecked((sbyte)255);
		return self;
	}

	internal unsafe static void* @new(uint size, void* _Where, q.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* @new(uint size, void* _Where, ak.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.sx_color_multi* InitColorMulti(GARRIMEX.Interop.sx_color_multi* self, byte ct)
	{
		*(byte*)self = ct;
		// Same type-byte-only initialization as InitColor, for the multi-component color layout.
		return self;
	}

	internal unsafe static GARRIMEX.Interop.Graphics.CInkLineSegment WrapInkLineSegment(GARRIMEX.Graphics.IInkLineSegment* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Graphics.CInkLineSegment(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, cr.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static byte GetColorType(GARRIMEX.sx_color* self)
	{
		// Reads the type byte that InitColor, InitColorRgb, InitColorRgba and InitColorFloatRgb
		// write first.
		return *(byte*)self;
	}

	internal unsafe static void* @new(uint size, void* _Where, bo.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.Layout.CPage WrapLayoutPage(GARRIMEX.Layout.IPage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Layout.CPage(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Layout.CDecoElement WrapDecoElement(GARRIMEX.Layout.IDecoElement* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Layout.CDecoElement(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Layout.CPackage WrapLayoutPackage(GARRIMEX.Layout.IPackage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Layout.CPackage(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Layout.CLayer WrapLayoutLayer(GARRIMEX.Layout.ILayer* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Layout.CLayer(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Layout.CPlaceholder WrapPlaceholder(GARRIMEX.Layout.IPlaceholder* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Layout.CPlaceholder(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Viewer.CViewableDocument WrapViewableDocument(GARRIMEX.Viewer.IViewableDocument* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Viewer.CViewableDocument(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CRichCollection WrapRichCollection(GARRIMEX.Content.IRichCollection* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CRichCollection(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CPath WrapPath(GARRIMEX.Content.IPath* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CPath(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CPen WrapPen(GARRIMEX.Content.IPen* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CPen(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CSolidBrush WrapSolidBrush(GARRIMEX.Content.ISolidBrush* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CSolidBrush(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CDashStyle WrapDashStyle(GARRIMEX.Content.IDashStyle* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CDashStyle(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CColorStops WrapColorStops(GARRIMEX.Content.IColorStops* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CColorStops(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CFont WrapContentFont(GARRIMEX.Content.IFont* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CFont(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CTextStyle WrapContentTextStyle(GARRIMEX.Content.ITextStyle* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CTextStyle(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CRichContent WrapRichContent(GARRIMEX.Content.IRichContent* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CRichContent(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, ap.__clr_placement_new_t tag)
	{
		return _Where;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool RaisePlayerState(GARRIMEX.Interop.Media.CPlayerStatus* self, GARRIMEX.Media.player_state st, uint reserved)
	{
		// The native state is cast straight to the managed enum, so the two enums must use the
		// same numeric values. reserved is passed on unchanged.
		return GetPlayer((en*)((nint)self + 4)).RaiseEvent((GARRIMEX.NET.Media.player_state)st, reserved);
	}

	[SecuritySafeCritical]
	internal unsafe static GARRIMEX.Interop.Media.CPlayer GetPlayer(en* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		// The cast expects the CPlayer stored by InitPlayerRoot. An empty handle gives null, and
		// the call in RaisePlayerState then throws.
		return (GARRIMEX.Interop.Media.CPlayer)gCHandle.Target;
	}

	internal unsafe static GARRIMEX.Interop.Media.CClipStream WrapClipStream(GARRIMEX.Media.IClipStream* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Media.CClipStream(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Media.CPlayer WrapPlayer(GARRIMEX.Media.IPlayer* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Media.CPlayer(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Media.CMediaDevice WrapMediaDevice(GARRIMEX.Media.IMediaDevice* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Media.CMediaDevice(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, af.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.Media3D.CScene WrapMedia3DScene(GARRIMEX.Media3D.IScene* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Media3D.CScene(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.U3D.CScene WrapU3DScene(GARRIMEX.U3D.IScene* pNative)
	{
		// The U3D scene is passed to the wrapper as the general Media3D scene interface at the
		// same address.
		return (pNative != null) ? new GARRIMEX.Interop.U3D.CScene((GARRIMEX.Media3D.IScene*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.Media3D.CView WrapMedia3DView(GARRIMEX.Media3D.IView* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Media3D.CView(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, cq.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.NAV.CLocale WrapNavLocale(GARRIMEX.NAV.ILocale* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.NAV.CLocale(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.NAV.CField WrapNavField(GARRIMEX.NAV.IField* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.NAV.CField(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.NAV.CFields WrapNavFields(GARRIMEX.NAV.IFields* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.NAV.CFields(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.NAV.CLocales WrapNavLocales(GARRIMEX.NAV.ILocales* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.NAV.CLocales(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.NAV.CResources WrapNavResources(GARRIMEX.NAV.IResources* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.NAV.CResources(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.NAV.CNavigator WrapNavigator(GARRIMEX.NAV.INavigator* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.NAV.CNavigator(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, al.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* @new(uint size, void* _Where, bi.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* DeleteLoadStatus(GARRIMEX.Interop.CLoadStatus* self, uint flags)
	{
		// Same release-then-free order as DeleteDocEvents, for the load status handle at offset 4
		// of an 8-byte object.
		FreeLoadStatusRoot((gp*)((nint)self + 4));
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	internal unsafe static void DestructLoadStatus(GARRIMEX.Interop.CLoadStatus* self)
	{
		// Releases the load status handle only. After this, OnLoadPage on the same object would
		// read a zeroed slot and throw.
		FreeLoadStatusRoot((gp*)((nint)self + 4));
	}

	internal unsafe static GARRIMEX.Interop.OOXML.CProperties WrapOoxmlProperties(GARRIMEX.OOXML.IProperties* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.OOXML.CProperties(pNative) : null;
	}

	/// <summary>
	/// Four wrappers take the same IPackageInfo* type. The caller decides which wrapper class to
	/// build, since nothing here inspects the pointer.
	/// </summary>
	internal unsafe static GARRIMEX.Interop.OOXML.CWordProcessing WrapWordProcessing(GARRIMEX.OOXML.IPackageInfo* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.OOXML.CWordProcessing(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.OOXML.CExcelWorkbook WrapExcelWorkbook(GARRIMEX.OOXML.IPackageInfo* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.OOXML.CExcelWorkbook(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.OOXML.CPPointPresentation WrapPPointPresentation(GARRIMEX.OOXML.IPackageInfo* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.OOXML.CPPointPresentation(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.OOXML.CPackageInfo WrapPackageInfo(GARRIMEX.OOXML.IPackageInfo* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.OOXML.CPackageInfo(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.CSimpleDocument WrapSimpleDocument(GARRIMEX.ISimpleDocument* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.CSimpleDocument(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.OOXML.CExcelImport WrapExcelImport(GARRIMEX.OOXML.IExcelImport* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.OOXML.CExcelImport(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.OOXML.CExcelWorksheet WrapExcelWorksheet(GARRIMEX.OOXML.IExcelWorksheet* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.OOXML.CExcelWorksheet(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.OOXML.CPPointSection WrapPPointSection(GARRIMEX.OOXML.IPPointSection* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.OOXML.CPPointSection(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, co.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* @new(uint size, void* _Where, bm.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* DeletePrintStatus(GARRIMEX.Interop.CPrintStatus* self, uint flags)
	{
		// Print status objects follow the same 8-byte layout, with their handle at offset 4.
		FreePrintStatusRoot((gs*)((nint)self + 4));
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	internal unsafe static void DestructPrintStatus(GARRIMEX.Interop.CPrintStatus* self)
	{
		FreePrintStatusRoot((gs*)((nint)self + 4));
	}

	[SecuritySafeCritical]
	internal unsafe static GARRIMEX.NET.IPrintStatus GetPrintStatus(gs* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (GARRIMEX.NET.IPrintStatus)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static gs* SetPrintStatus(gs* self, GARRIMEX.NET.IPrintStatus t)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreePrintStatusRoot(gs* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// Starts with an empty target like InitLoadStatusRoot. SetPrintStatus supplies the object
	/// later without changing the slot value.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static gs* InitPrintStatusRoot(gs* self)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	internal unsafe static void* @new(uint size, void* _Where, o.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* DeleteSearchStatus(GARRIMEX.Interop.CSearchStatus* self, uint flags)
	{
		FreeSearchStatusRoot((gt*)((nint)self + 4));
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	internal unsafe static void DestructSearchStatus(GARRIMEX.Interop.CSearchStatus* self)
	{
		FreeSearchStatusRoot((gt*)((nint)self + 4));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool OnSearchPage(GARRIMEX.Interop.CSearchStatus* self, uint ind, uint count)
	{
		// Passes both the page index and the page count to the search status. The same null-target
		// rule as in OnLoadPage applies.
		return GetSearchStatus((gt*)((nint)self + 4)).OnPage(ind, count);
	}

	[SecuritySafeCritical]
	internal unsafe static GARRIMEX.NET.ISearchStatus GetSearchStatus(gt* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		// Returns null while the slot's handle has no target, the state that InitSearchStatusRoot
		// leaves it in.
		return (GARRIMEX.NET.ISearchStatus)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static gt* SetSearchStatus(gt* self, GARRIMEX.NET.ISearchStatus t)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeSearchStatusRoot(gt* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static gt* InitSearchStatusRoot(gt* self)
	{
		// The search status slot starts with an empty target. SetSearchStatus fills it later.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	internal unsafe static GARRIMEX.Interop.Graphics.CRegion WrapRegion(GARRIMEX.Graphics.IRegion* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Graphics.CRegion(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.CPlainTextMarkup WrapPlainTextMarkup(GARRIMEX.IPlainTextMarkup* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.CPlainTextMarkup(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.CTextRegion WrapTextRegion(GARRIMEX.ITextRegion* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.CTextRegion(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.CTextCompare WrapTextCompare(GARRIMEX.ITextCompare* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.CTextCompare(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, cn.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static uint GetStreamFlags(GARRIMEX.Interop.CManagedStream* self)
	{
		// Returns the constant 3 for every managed stream. None of the wrapped Stream's properties
		// are read.
		return 3u;
	}

	/// <summary>
	/// Unlike the other delete helpers, this one frees the object without a size.
	/// </summary>
	internal unsafe static void* DeleteManagedStream(GARRIMEX.Interop.CManagedStream* self, uint flags)
	{
		// Offset 4 holds the Stream handle, released here before the unsized free.
		FreeStreamRoot((gv*)((nint)self + 4));
		if ((flags & 1u) != 0u)
		{
			delete(self);
		}
		return self;
	}

	internal unsafe static void DestructManagedStream(GARRIMEX.Interop.CManagedStream* self)
	{
		FreeStreamRoot((gv*)((nint)self + 4));
	}

	internal unsafe static ulong GetStreamLength(GARRIMEX.Interop.CManagedStream* self)
	{
		// Length on a Stream that cannot seek throws NotSupportedException, so the wrapped stream
		// has to support seeking for this callback to work.
		return (ulong)GetStream((gv*)((nint)self + 4)).Length;
	}

	/// <summary>
	/// Only moves the position to 0. The content and length are left as they are.
	/// </summary>
	internal unsafe static void RewindStream(GARRIMEX.Interop.CManagedStream* self)
	{
		GetStream((gv*)((nint)self + 4)).Position = 0L;
	}

	internal unsafe static ulong GetStreamPosition(GARRIMEX.Interop.CManagedStream* self)
	{
		// Position comes back as a long and is reinterpreted as ulong for the native side.
		return (ulong)GetStream((gv*)((nint)self + 4)).Position;
	}

	/// <summary>
	/// Only the low 32 bits of *qPos are used as the offset. Every mode clamps the result to the
	/// range 0 to Length.
	/// </summary>
	internal unsafe static void SetStreamPosition(GARRIMEX.Interop.CManagedStream* self, ulong* qPos, GARRIMEX.sx_stream_setpos Operation)
	{
		// The 64-bit value is read and narrowed to int. Example: 0x100000005 becomes 5, and
		// 0x80000000 becomes int.MinValue, a negative offset.
		int offset = (int)(*(long*)qPos);
		int operation = (int)Operation;
		switch (operation)
		{
		// Mode 1 is an absolute position, capped at the length. Example: length 100 and offset 150
		// gives 100.
		case 1:
		{
			// A negative offset is below Length, so it passes the cap unchanged and goes straight
			// to Position.
			GARRIMEX.Interop.CManagedStream* ptr = (GARRIMEX.Interop.CManagedStream*)((nint)self + 4);
			long target = offset;
			GetStream((gv*)ptr).Position = ((target < GetStream((gv*)ptr).Length) ? target : GetStream((gv*)ptr).Length);
			break;
		}
		// Mode 2 moves forward from the current position, capped at the length.
		case 2:
		{
			GARRIMEX.Interop.CManagedStream* ptr2 = (GARRIMEX.Interop.CManagedStream*)((nint)self + 4);
			// The sum is computed as a long and narrowed back to int before the cap. Example:
			// position 40, offset 10 and length 45 give 45. A negative offset moves backward with
			// no lower clamp.
			offset = (int)(GetStream((gv*)ptr2).Position + offset);
			long target2 = offset;
			GetStream((gv*)ptr2).Position = ((target2 < GetStream((gv*)ptr2).Length) ? target2 : GetStream((gv*)ptr2).Length);
			break;
		}
		// Mode 3 moves back from the current position and stops at 0. Example: position 10 and
		// offset 25 gives 0.
		case 3:
			GetStream((gv*)((nint)self + 4)).Position = ((offset < GetStream((gv*)((nint)self + 4)).Position) ? (GetStream((gv*)((nint)self + 4)).Position - offset) : 0);
			break;
		// Mode 4 counts back from the end and stops at 0. Example: length 100 and offset 30 gives
		// 70; offset 150 gives 0.
		case 4:
		{
			GARRIMEX.Interop.CManagedStream* ptr3 = (GARRIMEX.Interop.CManagedStream*)((nint)self + 4);
			long length = GetStream((gv*)ptr3).Length;
			long target4 = offset;
			// The subtraction is done only when the offset is below the length, so the result
			// never goes negative.
			GetStream((gv*)ptr3).Position = ((target4 < length) ? (length - target4) : 0);
			break;
		}
		// Any other mode value raises InvalidArgument through the native error path.
		default:
			// The break after this call is reached only if ThrowException returns.
			GARRIMEX.NET.Exception.ThrowException(GARRIMEX.ErrorCode.InvalidArgument);
			break;
		}
	}

	internal unsafe static void SetStreamLength(GARRIMEX.Interop.CManagedStream* self, ulong* qLength)
	{
		// The unsigned length is reinterpreted as signed. Values above long.MaxValue become
		// negative and are rejected by Stream.SetLength.
		GetStream((gv*)((nint)self + 4)).SetLength((long)(*(ulong*)qLength));
	}

	/// <summary>
	/// Always returns null. The managed stream never exposes a locked buffer.
	/// </summary>
	internal unsafe static byte* LockStream(GARRIMEX.Interop.CManagedStream* self, uint* uSizeLocked, ulong* qPos)
	{
		return null;
	}

	[SecuritySafeCritical]
	internal unsafe static System.IO.Stream GetStream(gv* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		// The slot holds the Stream given to InitStreamRoot. The length, position, rewind and seek
		// callbacks all read the stream through this getter.
		return (System.IO.Stream)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeStreamRoot(gv* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)self = 0;
	}

	internal unsafe static gv* InitStreamRoot(gv* self, System.IO.Stream t)
	{
		// The Stream stays reachable through this handle until FreeStreamRoot runs from
		// DeleteManagedStream or DestructManagedStream.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	internal unsafe static void* DeleteAutoText(GARRIMEX.Interop.Content.CAutoText* self, uint flags)
	{
		// Auto-text callback objects use the same 8-byte layout with the handle at offset 4.
		FreeAutoTextRoot((hc*)((nint)self + 4));
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	internal unsafe static void DestructAutoText(GARRIMEX.Interop.Content.CAutoText* self)
	{
		FreeAutoTextRoot((hc*)((nint)self + 4));
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeAutoTextRoot(hc* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)self = 0;
	}

	internal unsafe static GARRIMEX.Interop.XHTML.CRichText WrapXhtmlRichText(GARRIMEX.XHTML.IRichText* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XHTML.CRichText(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CAutoTextPattern WrapAutoTextPattern(GARRIMEX.Content.IAutoTextPattern* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CAutoTextPattern(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.XHTML.CRichTextStyle WrapRichTextStyle(GARRIMEX.XHTML.IRichTextStyle* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XHTML.CRichTextStyle(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.XHTML.CImportProvider WrapImportProvider(GARRIMEX.XHTML.IImportProvider* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XHTML.CImportProvider(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, ae.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CArticleProperties WrapArticleProperties(GARRIMEX.PDF.IArticleProperties* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CArticleProperties(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CArticlePage WrapArticlePage(GARRIMEX.PDF.IArticlePage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CArticlePage(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CPage WrapPdfPage(GARRIMEX.PDF.IPage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CPage(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CArticle WrapArticle(GARRIMEX.PDF.IArticle* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CArticle(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, ci.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CDocPart WrapDocPart(GARRIMEX.PDF.IDocPart* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CDocPart(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CAssociatedFiles WrapAssociatedFiles(GARRIMEX.PDF.IAssociatedFiles* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CAssociatedFiles(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CRawProps WrapRawProps(GARRIMEX.PDF.IRawProps* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CRawProps(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CPartDocument WrapPartDocument(GARRIMEX.PDF.IPartDocument* pNative)
	{
		// Part documents are passed through the base document interface at an unchanged address,
		// as in WrapPdfDocument.
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CPartDocument((GARRIMEX.IBaseDocument*)(pNative)) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, bs.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CDocReq WrapDocReq(GARRIMEX.PDF.IDocReq* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CDocReq(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, cb.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* DeleteInvoiceValidation(GARRIMEX.Interop.EInvoice.CInvoiceValidation* self, uint flags)
	{
		// Invoice validation objects follow the same release-then-optional-free order as the other
		// 8-byte callback objects.
		FreeInvoiceValidationRoot((hd*)((nint)self + 4));
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	internal unsafe static void DestructInvoiceValidation(GARRIMEX.Interop.EInvoice.CInvoiceValidation* self)
	{
		FreeInvoiceValidationRoot((hd*)((nint)self + 4));
	}

	[SecuritySafeCritical]
	internal unsafe static GARRIMEX.NET.EInvoice.IInvoiceValidation GetInvoiceValidation(hd* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (GARRIMEX.NET.EInvoice.IInvoiceValidation)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static hd* SetInvoiceValidation(hd* self, GARRIMEX.NET.EInvoice.IInvoiceValidation t)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeInvoiceValidationRoot(hd* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static hd* InitInvoiceValidationRoot(hd* self)
	{
		// The validation slot starts empty, and SetInvoiceValidation places the object in it
		// later.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CTextStyle WrapInvoiceTextStyle(GARRIMEX.EInvoice.ITextStyle* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CTextStyle(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CLineStyle WrapInvoiceLineStyle(GARRIMEX.EInvoice.ILineStyle* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CLineStyle(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CRasterImage WrapInvoiceRasterImage(GARRIMEX.EInvoice.IRasterImage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CRasterImage(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CTransportMovement WrapTransportMovement(GARRIMEX.EInvoice.ITransportMovement* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CTransportMovement(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CMultiCode WrapMultiCode(GARRIMEX.EInvoice.IMultiCode* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CMultiCode(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CFinCard WrapFinCard(GARRIMEX.EInvoice.IFinCard* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CFinCard(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CFinAccount WrapFinAccount(GARRIMEX.EInvoice.IFinAccount* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CFinAccount(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CFinInst WrapFinInst(GARRIMEX.EInvoice.IFinInst* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CFinInst(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CNote WrapNote(GARRIMEX.EInvoice.INote* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CNote(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CCommCont WrapCommCont(GARRIMEX.EInvoice.ICommCont* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CCommCont(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CAmount WrapAmount(GARRIMEX.EInvoice.IAmount* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CAmount(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CQuantity WrapQuantity(GARRIMEX.EInvoice.IQuantity* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CQuantity(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CGlobalID WrapGlobalID(GARRIMEX.EInvoice.IGlobalID* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CGlobalID(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CProductChar WrapProductChar(GARRIMEX.EInvoice.IProductChar* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CProductChar(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CProductClass WrapProductClass(GARRIMEX.EInvoice.IProductClass* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CProductClass(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CProduct WrapProduct(GARRIMEX.EInvoice.IProduct* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CProduct(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.COrgID WrapOrgID(GARRIMEX.EInvoice.IOrgID* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.COrgID(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CAddress WrapAddress(GARRIMEX.EInvoice.IAddress* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CAddress(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CDateTime WrapDateTime(GARRIMEX.EInvoice.IDateTime* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CDateTime(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.COrganization WrapOrganization(GARRIMEX.EInvoice.IOrganization* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.COrganization(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CContact WrapContact(GARRIMEX.EInvoice.IContact* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CContact(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CTaxID WrapTaxID(GARRIMEX.EInvoice.ITaxID* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CTaxID(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CTax WrapTax(GARRIMEX.EInvoice.ITax* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CTax(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CAllowanceCharge WrapAllowanceCharge(GARRIMEX.EInvoice.IAllowanceCharge* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CAllowanceCharge(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CAttachment WrapAttachment(GARRIMEX.EInvoice.IAttachment* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CAttachment(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CPaymentCorrection WrapPaymentCorrection(GARRIMEX.EInvoice.IPaymentCorrection* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CPaymentCorrection(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CTimePeriod WrapTimePeriod(GARRIMEX.EInvoice.ITimePeriod* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CTimePeriod(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CParty WrapParty(GARRIMEX.EInvoice.IParty* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CParty(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CDeliveryTerms WrapDeliveryTerms(GARRIMEX.EInvoice.IDeliveryTerms* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CDeliveryTerms(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CRefDoc WrapRefDoc(GARRIMEX.EInvoice.IRefDoc* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CRefDoc(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CProcProject WrapProcProject(GARRIMEX.EInvoice.IProcProject* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CProcProject(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CPrice WrapPrice(GARRIMEX.EInvoice.IPrice* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CPrice(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CChainConsignment WrapChainConsignment(GARRIMEX.EInvoice.IChainConsignment* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CChainConsignment(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CChainEvent WrapChainEvent(GARRIMEX.EInvoice.IChainEvent* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CChainEvent(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CPaymentMeans WrapPaymentMeans(GARRIMEX.EInvoice.IPaymentMeans* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CPaymentMeans(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CLogisticsCharge WrapLogisticsCharge(GARRIMEX.EInvoice.ILogisticsCharge* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CLogisticsCharge(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CPaymentTerms WrapPaymentTerms(GARRIMEX.EInvoice.IPaymentTerms* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CPaymentTerms(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CAccount WrapAccount(GARRIMEX.EInvoice.IAccount* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CAccount(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CMonetarySummation WrapMonetarySummation(GARRIMEX.EInvoice.IMonetarySummation* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CMonetarySummation(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CAdvancePayment WrapAdvancePayment(GARRIMEX.EInvoice.IAdvancePayment* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CAdvancePayment(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CCurrencyExchange WrapCurrencyExchange(GARRIMEX.EInvoice.ICurrencyExchange* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CCurrencyExchange(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CLineDoc WrapLineDoc(GARRIMEX.EInvoice.ILineDoc* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CLineDoc(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CLineProduct WrapLineProduct(GARRIMEX.EInvoice.ILineProduct* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CLineProduct(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CLineAgreement WrapLineAgreement(GARRIMEX.EInvoice.ILineAgreement* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CLineAgreement(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CLineDelivery WrapLineDelivery(GARRIMEX.EInvoice.ILineDelivery* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CLineDelivery(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CLineSettlement WrapLineSettlement(GARRIMEX.EInvoice.ILineSettlement* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CLineSettlement(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CAgreement WrapAgreement(GARRIMEX.EInvoice.IAgreement* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CAgreement(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CDelivery WrapDelivery(GARRIMEX.EInvoice.IDelivery* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CDelivery(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CSettlement WrapSettlement(GARRIMEX.EInvoice.ISettlement* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CSettlement(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CLineItem WrapLineItem(GARRIMEX.EInvoice.ILineItem* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CLineItem(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CInvoiceDescription WrapInvoiceDescription(GARRIMEX.EInvoice.IInvoiceDescription* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CInvoiceDescription(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CInvoiceTransaction WrapInvoiceTransaction(GARRIMEX.EInvoice.IInvoiceTransaction* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CInvoiceTransaction(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CPage WrapInvoicePage(GARRIMEX.EInvoice.IPage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CPage(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CSignatures WrapPdfSignatures(GARRIMEX.PDF.ISignatures* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CSignatures(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CWidget WrapWidget(GARRIMEX.PDF.IWidget* pNative)
	{
		// Widget, stamp, popup and 3D artwork wrappers all receive the general annotation
		// interface at the same address.
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CWidget((GARRIMEX.PDF.IAnnot*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CStamp WrapStamp(GARRIMEX.PDF.IStamp* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CStamp((GARRIMEX.PDF.IAnnot*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CCompositeImage WrapCompositeImage(GARRIMEX.PDF.ICompositeImage* pNative)
	{
		// Composite and raster images are passed as the general image object interface. Only the
		// pointer's type changes.
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CCompositeImage((GARRIMEX.PDF.IImageObject*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.EInvoice.CInvoiceData WrapInvoiceData(GARRIMEX.EInvoice.IInvoiceData* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.EInvoice.CInvoiceData(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, ce.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CFileRef WrapFileRef(GARRIMEX.PDF.IFileRef* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CFileRef(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CMediaRendition WrapMediaRendition(GARRIMEX.PDF.IMediaRendition* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CMediaRendition(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CPageTransition WrapPageTransition(GARRIMEX.PDF.IPageTransition* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CPageTransition(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.C3DArtwork Wrap3DArtwork(GARRIMEX.PDF.I3DArtwork* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.C3DArtwork((GARRIMEX.PDF.IAnnot*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.C3DView Wrap3DView(GARRIMEX.PDF.I3DView* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.C3DView(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, bu.__clr_placement_new_t tag)
	{
		return _Where;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool RaiseJSEvent(GARRIMEX.Interop.JS.CJSEvents* self, GARRIMEX.JS.IJSEvent* pEvent)
	{
		// The native event is converted by CJSEvent.GetJSEventByType and raised on the CJSApp held
		// at offset 4. The app's bool result goes back as one byte.
		return GetJSApp((em*)((nint)self + 4)).RaiseEvent(GARRIMEX.Interop.JS.CJSEvent.GetJSEventByType(pEvent));
	}

	[SecuritySafeCritical]
	internal unsafe static GARRIMEX.Interop.JS.CJSApp GetJSApp(em* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		// Reads the app handle that InitJSAppRoot stored. After FreeJSAppRoot the slot is 0 and
		// this conversion throws.
		return (GARRIMEX.Interop.JS.CJSApp)gCHandle.Target;
	}

	internal unsafe static GARRIMEX.Interop.JS.CJSDoc WrapJSDoc(GARRIMEX.JS.IJSDoc* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.JS.CJSDoc(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.JS.CJSApp WrapJSApp(GARRIMEX.JS.IJSApp* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.JS.CJSApp(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, cf.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CLogAttributes WrapLogAttributes(GARRIMEX.PDF.ILogAttributes* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CLogAttributes(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CObjectFinder WrapPdfObjectFinder(GARRIMEX.PDF.IObjectFinder* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CObjectFinder(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, bt.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CRectilinearProvider WrapRectilinearProvider(GARRIMEX.PDF.IRectilinearProvider* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CRectilinearProvider(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CMeasureFormatter WrapMeasureFormatter(GARRIMEX.PDF.IMeasureFormatter* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CMeasureFormatter(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CMeasureUnit WrapMeasureUnit(GARRIMEX.PDF.IMeasureUnit* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CMeasureUnit(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Graphics.CPointsArray WrapPointsArray(GARRIMEX.Graphics.IPointsArray* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Graphics.CPointsArray(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CGeoPoints WrapGeoPoints(GARRIMEX.PDF.IGeoPoints* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CGeoPoints(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CGeospatialProvider WrapGeospatialProvider(GARRIMEX.PDF.IGeospatialProvider* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CGeospatialProvider(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CGeoCoordSystem WrapGeoCoordSystem(GARRIMEX.PDF.IGeoCoordSystem* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CGeoCoordSystem(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.OGC.CMapFrame WrapMapFrame(GARRIMEX.OGC.IMapFrame* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.OGC.CMapFrame(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.OGC.CGeoRegPoints WrapGeoRegPoints(GARRIMEX.OGC.IGeoRegPoints* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.OGC.CGeoRegPoints(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.OGC.CCoordRefSystem WrapCoordRefSystem(GARRIMEX.OGC.ICoordRefSystem* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.OGC.CCoordRefSystem(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.OGC.CGeodeticDatum WrapGeodeticDatum(GARRIMEX.OGC.IGeodeticDatum* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.OGC.CGeodeticDatum(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.OGC.CEllipsoid WrapEllipsoid(GARRIMEX.OGC.IEllipsoid* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.OGC.CEllipsoid(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.OGC.CWGS84Shift WrapWGS84Shift(GARRIMEX.OGC.IWGS84Shift* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.OGC.CWGS84Shift(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, aj.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CImageOptimizer WrapImageOptimizer(GARRIMEX.PDF.IImageOptimizer* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CImageOptimizer(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, u.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CRasterOptions WrapRasterOptions(GARRIMEX.PDF.IRasterOptions* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CRasterOptions(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CDocSecStore WrapDocSecStore(GARRIMEX.PDF.IDocSecStore* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CDocSecStore(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CRasterImage WrapPdfRasterImage(GARRIMEX.PDF.IRasterImage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CRasterImage((GARRIMEX.PDF.IImageObject*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CImages WrapImages(GARRIMEX.PDF.IImages* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CImages(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CFont WrapPdfFont(GARRIMEX.PDF.IFont* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CFont(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CFonts WrapFonts(GARRIMEX.PDF.IFonts* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CFonts(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CStreams WrapStreams(GARRIMEX.PDF.IStreams* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CStreams(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CValRelInfo WrapValRelInfo(GARRIMEX.PDF.IValRelInfo* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CValRelInfo(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, bh.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.XFA.CForm WrapXfaForm(GARRIMEX.XFA.IForm* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XFA.CForm(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.XFA.CDocument WrapXfaDocument(GARRIMEX.XFA.IDocument* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XFA.CDocument((GARRIMEX.IBaseDocument*)(pNative)) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, az.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.XMP.CCustomScheme WrapCustomScheme(GARRIMEX.XMP.ICustomScheme* pNative)
	{
		// A custom scheme is passed as the general scheme interface at the same address.
		return (pNative != null) ? new GARRIMEX.Interop.XMP.CCustomScheme((GARRIMEX.XMP.IScheme*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.XMP.CRdfContainer WrapRdfContainer(GARRIMEX.XMP.IRdfContainer* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XMP.CRdfContainer(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.XMP.CRdfProperty WrapRdfProperty(GARRIMEX.XMP.IRdfProperty* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XMP.CRdfProperty(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, bx.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.Content.CFigure WrapFigure(GARRIMEX.Content.IFigure* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CFigure(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CBitmap WrapBitmap(GARRIMEX.Content.IBitmap* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CBitmap(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, bz.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* @new(uint size, void* _Where, ba.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* @new(uint size, void* _Where, ar.__clr_placement_new_t tag)
	{
		return _Where;
	}

	[SecuritySafeCritical]
	internal unsafe static GARRIMEX.NET.Content.IAutoText GetAutoText(hc* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		// Returns null until SetAutoText has supplied a target.
		return (GARRIMEX.NET.Content.IAutoText)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static hc* SetAutoText(hc* self, GARRIMEX.NET.Content.IAutoText t)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return self;
	}

	/// <summary>
	/// Unlike InitJSAppRoot or InitStreamRoot, this slot starts empty, and SetAutoText supplies the
	/// target. FreeAutoTextRoot releases it from DeleteAutoText and DestructAutoText.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static hc* InitAutoTextRoot(hc* self)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	internal unsafe static GARRIMEX.Interop.Content.CRichClipboard WrapRichClipboard(GARRIMEX.Content.IRichClipboard* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CRichClipboard(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CObjectFinder WrapContentObjectFinder(GARRIMEX.Content.IObjectFinder* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CObjectFinder(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CFontStream WrapFontStream(GARRIMEX.Content.IFontStream* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CFontStream(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CRichGroup WrapRichGroup(GARRIMEX.Content.IRichGroup* pNative)
	{
		// Rich groups and rich composites are passed to their wrappers as the general rich object
		// interface, with the address unchanged.
		return (pNative != null) ? new GARRIMEX.Interop.Content.CRichGroup((GARRIMEX.Content.IRichObject*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CObjectTrunk WrapObjectTrunk(GARRIMEX.Content.IObjectTrunk* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CObjectTrunk(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CMarkInfo WrapMarkInfo(GARRIMEX.PDF.IMarkInfo* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CMarkInfo(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CRichComposite WrapRichComposite(GARRIMEX.Content.IRichComposite* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CRichComposite((GARRIMEX.Content.IRichObject*)(pNative)) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, ax.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* @new(uint size, void* _Where, cd.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.Content.CArrowHead WrapArrowHead(GARRIMEX.Content.IArrowHead* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CArrowHead(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CCharStyle WrapCharStyle(GARRIMEX.Content.ICharStyle* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CCharStyle(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CMargins WrapMargins(GARRIMEX.Content.IMargins* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CMargins(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CTextBlock WrapTextBlock(GARRIMEX.Content.ITextBlock* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CTextBlock(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CTableCell WrapTableCell(GARRIMEX.Content.ITableCell* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CTableCell(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CBorderLine WrapBorderLine(GARRIMEX.Content.IBorderLine* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CBorderLine(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CTableSpan WrapTableSpan(GARRIMEX.Content.ITableSpan* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CTableSpan(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CTableCol WrapTableCol(GARRIMEX.Content.ITableCol* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CTableCol(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CTableRow WrapTableRow(GARRIMEX.Content.ITableRow* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CTableRow(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Content.CGridCell WrapGridCell(GARRIMEX.Content.IGridCell* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Content.CGridCell(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, ad.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* DeleteViewerEvents(GARRIMEX.Interop.Viewer.CViewerEvents* self, uint flags)
	{
		// Viewer event objects use the same 8-byte layout with the sink handle at offset 4.
		FreeViewerEventsRoot((hq*)((nint)self + 4));
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	/// <summary>
	/// Frees a 16-byte object when bit 0 is set.
	/// </summary>
	internal unsafe static void* DeleteTextEditCallback(GARRIMEX.Interop.Viewer.CTextEditCallback* self, uint flags)
	{
		// akm runs on the whole object before the optional free. No handle slot is released
		// directly here, unlike the other Delete* helpers.
		akm(self);
		if ((flags & 1u) != 0u)
		{
			delete(self, 16u);
		}
		return self;
	}

	internal unsafe static void DestructViewerEvents(GARRIMEX.Interop.Viewer.CViewerEvents* self)
	{
		// Releases the viewer sink handle only. RaiseViewerEvent on the same object afterward
		// would read a zeroed slot.
		FreeViewerEventsRoot((hq*)((nint)self + 4));
	}

	/// <summary>
	/// Always returns false without reading x or y.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool OnTouch(GARRIMEX.NET.CTouchCallback* self, int* x, int* y)
	{
		return false;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeViewerEventsRoot(hq* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)self = 0;
	}

	internal unsafe static GARRIMEX.Interop.Viewer.CViewerSnapshot WrapViewerSnapshot(GARRIMEX.Viewer.IViewerSnapshot* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Viewer.CViewerSnapshot(pNative) : null;
	}

	/// <summary>
	/// Returns -0.0 unchanged, since it is not below 0. NaN is also returned as is.
	/// </summary>
	internal static double Abs(double v)
	{
		return (!(v < 0.0)) ? v : (-v);
	}

	internal unsafe static void* @new(uint size, void* _Where, be.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Placement form with no tag. The size is ignored and _Where is returned.
	/// </summary>
	internal unsafe static void* @new(uint _Size, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// A zero _N leaves the buffer untouched. Each step moves one char, which is 2 bytes.
	/// </summary>
	internal unsafe static char* wmemset(char* _S, [MarshalAs(UnmanagedType.U2)] char _C, uint _N)
	{
		char* ptr = _S;
		if (_N != 0)
		{
			do
			{
				*ptr = _C;
				ptr += 2 / 2;
				_N--;
			}
			while (_N != 0);
		}
		return _S;
	}

	/// <summary>
	/// Always int.MaxValue.
	/// </summary>
	internal static int GetMaxValue()
	{
		return int.MaxValue;
	}

	internal unsafe static void* Allocate(uint _Bytes)
	{
		// Always uses the plain allocation, with no aligned path for 4096 bytes or more as in
		// AllocateBytes. A zero size also goes straight to @new instead of becoming null.
		return @new(_Bytes);
	}

	/// <summary>
	/// ReleaseContainer, AdoptIterator, InitFakeProxy and ReleaseFakeProxy change no memory;
	/// InitFakeProxy only returns self. Calling them in any order has no effect.
	/// </summary>
	internal unsafe static void ReleaseContainer(std._Container_base0* self)
	{
	}

	internal unsafe static void AdoptIterator(std._Iterator_base0* self, void* parent)
	{
	}

	internal unsafe static std._Fake_proxy_ptr_impl* InitFakeProxy(std._Fake_proxy_ptr_impl* self, std._Fake_allocator* allocator, std._Container_base0* container)
	{
		return self;
	}

	internal unsafe static void ReleaseFakeProxy(std._Fake_proxy_ptr_impl* self)
	{
	}

	/// <summary>
	/// In this layout the handle sits at offset 8, and the object is 12 bytes.
	/// </summary>
	internal unsafe static void* DeleteTextEditCallbackWpf(GARRIMEX.Interop.Viewer.CTextEditCallbackWPF* self, uint flags)
	{
		// Offset 8 holds the Rectangle handle. The raw editor pointer at offset 4 is not a handle
		// and is not released here.
		FreeRectangleRoot((hu*)((nint)self + 8));
		if ((flags & 1u) != 0u)
		{
			delete(self, 12u);
		}
		return self;
	}

	internal unsafe static void DestructTextEditCallbackWpf(GARRIMEX.Interop.Viewer.CTextEditCallbackWPF* self)
	{
		FreeRectangleRoot((hu*)((nint)self + 8));
	}

	/// <summary>
	/// Returns true even when no sink is attached. The event is then dropped.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool RaiseViewerEvent(GARRIMEX.Interop.Viewer.CViewerEvents* self, GARRIMEX.Viewer.IViewerEvent* pEvent)
	{
		GARRIMEX.Interop.Viewer.CViewerEvents* ptr = (GARRIMEX.Interop.Viewer.CViewerEvents*)((nint)self + 4);
		// The null test keeps an unset sink from causing a NullReferenceException. The getter is
		// then called again to raise the event on the same target.
		if (GetEventsSinkOrNull((hq*)ptr) != null)
		{
			GetEventsSink((hq*)ptr).RaiseViewerEvents(GARRIMEX.Interop.Viewer.CViewerEvent.GetEventByType(pEvent));
		}
		return true;
	}

	/// <summary>
	/// The editor pointer is a raw value at offset 4. Neither the getter nor the setter changes any
	/// reference count.
	/// </summary>
	internal unsafe static GARRIMEX.Viewer.IRichTextEditorEx* GetEditor(GARRIMEX.Interop.Viewer.CTextEditCallback* self)
	{
		return (GARRIMEX.Viewer.IRichTextEditorEx*)(*(int*)((nint)self + 4));
	}

	/// <summary>
	/// The editor pointer is stored as a 32-bit value, the same width GetEditor reads back.
	/// </summary>
	internal unsafe static void SetEditor(GARRIMEX.Interop.Viewer.CTextEditCallback* self, GARRIMEX.Viewer.IRichTextEditorEx* pEd)
	{
		*(int*)((nint)self + 4) = (int)pEd;
	}

	/// <summary>
	/// Only an immediate request (bNow) does anything; deferred invalidation is ignored.
	/// </summary>
	internal unsafe static void Invalidate(GARRIMEX.Interop.Viewer.CTextEditCallback* self, [MarshalAs(UnmanagedType.U1)] bool bNow)
	{
		if (bNow)
		{
			// akk gets the callback object itself. With bNow false the method returns without
			// calling anything.
			akk(self);
		}
	}

	/// <summary>
	/// The handle at offset 12 is deleted and set to zero, so a repeated call does not delete it a
	/// second time.
	/// </summary>
	internal unsafe static void DestroyCaret(GARRIMEX.Interop.Viewer.CTextEditCallback* self)
	{
		// The system caret is destroyed first, whether or not a handle is stored at offset 12.
		GARRIMEX.Interop.NativeMethods.DestroyCaret();
		// Offset 12 is the last 4-byte field of the 16-byte object that DeleteTextEditCallback
		// frees.
		GARRIMEX.Interop.Viewer.CTextEditCallback* ptr = (GARRIMEX.Interop.Viewer.CTextEditCallback*)((nint)self + 12);
		if (*(IntPtr*)ptr != IntPtr.Zero)
		{
			GARRIMEX.Interop.NativeMethods.DeleteObject(*(IntPtr*)ptr);
			*(IntPtr*)ptr = IntPtr.Zero;
		}
	}

	internal unsafe static GARRIMEX.Viewer.IRichTextEditorEx* GetEditorWpf(GARRIMEX.Interop.Viewer.CTextEditCallbackWPF* self)
	{
		// Same offset 4 as GetEditor, so both callback layouts keep the editor pointer in the same
		// place.
		return (GARRIMEX.Viewer.IRichTextEditorEx*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void SetEditorWpf(GARRIMEX.Interop.Viewer.CTextEditCallbackWPF* self, GARRIMEX.Viewer.IRichTextEditorEx* pEd)
	{
		*(int*)((nint)self + 4) = (int)pEd;
	}

	/// <summary>
	/// Empty: the 12-byte layout has no field at offset 12 for this method to delete.
	/// </summary>
	internal unsafe static void DestroyCaretWpf(GARRIMEX.Interop.Viewer.CTextEditCallbackWPF* self)
	{
	}

	[SecuritySafeCritical]
	internal unsafe static System.Windows.Shapes.Rectangle GetRectangle(hu* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (System.Windows.Shapes.Rectangle)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeRectangleRoot(hu* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)self = 0;
	}

	internal unsafe static hu* InitRectangleRoot(hu* self, System.Windows.Shapes.Rectangle t)
	{
		// Keeps the Rectangle reachable through the slot that DeleteTextEditCallbackWpf later
		// frees at offset 8.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static GARRIMEX.NET.PDFXpansionFormsControl GetFormsControl(hv* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (GARRIMEX.NET.PDFXpansionFormsControl)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeFormsControlRoot(hv* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// Holds the forms control in a Normal handle until FreeFormsControlRoot releases it and zeroes
	/// the slot.
	/// </summary>
	internal unsafe static hv* InitFormsControlRoot(hv* self, GARRIMEX.NET.PDFXpansionFormsControl t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static GARRIMEX.NET.IRaiseViewerEvents GetEventsSink(hq* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (GARRIMEX.NET.IRaiseViewerEvents)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static GARRIMEX.NET.IRaiseViewerEvents GetEventsSinkOrNull(hq* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		// Reads the same slot the same way as GetEventsSink. RaiseViewerEvent uses this one for
		// its null test.
		return (GARRIMEX.NET.IRaiseViewerEvents)gCHandle.Target;
	}

	internal unsafe static hq* InitEventsSinkRoot(hq* self, GARRIMEX.NET.IRaiseViewerEvents t)
	{
		// A null t still gives a valid handle. GetEventsSinkOrNull then reads null, and
		// RaiseViewerEvent drops events while returning true.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// Iterators hold a raw address in their first word, and one step is 2 bytes, the size of one
	/// UTF-16 char.
	/// </summary>
	internal unsafe static std.ep* IncrementIterator(std.ep* self)
	{
		*(int*)self = *(int*)self + 2;
		return self;
	}

	internal unsafe static char* DerefIterator(std.ep* self)
	{
		// The stored address is used as is, so the caller must keep the iterator between
		// StringBegin and StringEnd before reading through it.
		return (char*)(*(int*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ConstIteratorNotEqual(std.dl* self, std.dl* _Right)
	{
		// Compares only the stored address. Iterators over different strings are equal only when
		// they point at the same character.
		return ((*(int*)self != *(int*)_Right) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Small-string layout: when the capacity at offset 20 is under 8, the characters sit inline at
	/// the start of the object. Otherwise the first word holds a pointer to the heap buffer.
	/// </summary>
	internal unsafe static char* StringData(std.el* self)
	{
		char* ptr = (char*)self;
		if (8u <= *(uint*)((nint)self + 20))
		{
			ptr = (char*)(*(int*)self);
		}
		return ptr;
	}

	/// <summary>
	/// The length at offset 16 counts characters, so the end is the data pointer plus length times
	/// 2 bytes. Example: 5 characters starting at 0x2000 end at 0x200A.
	/// </summary>
	internal unsafe static std.ep* StringEnd(std.el* self, std.ep* iterator)
	{
		// With an inline string of length 3 at 0x3000, the end is 0x3006, because the inline rule
		// makes the object's own address the data pointer.
		char* ptr = (char*)self;
		if (8u <= *(uint*)((nint)self + 20))
		{
			ptr = (char*)(*(int*)self);
		}
		*(int*)iterator = (int)((nint)(*(uint*)((nint)self + 16) * 2) + (nint)ptr);
		return iterator;
	}

	/// <summary>
	/// Begin uses the same inline-or-heap rule as StringData.
	/// </summary>
	internal unsafe static std.ep* StringBegin(std.el* self, std.ep* iterator)
	{
		char* ptr = (char*)self;
		if (8u <= *(uint*)((nint)self + 20))
		{
			ptr = (char*)(*(int*)self);
		}
		*(int*)iterator = (int)ptr;
		return iterator;
	}

	/// <summary>
	/// The container is ignored and only the address is stored, so iterators keep no link back to
	/// their string.
	/// </summary>
	internal unsafe static std.ep* InitIterator(std.ep* self, char* ptr, std._Container_base0* container)
	{
		*(int*)self = (int)ptr;
		return self;
	}

	internal unsafe static void DestroyStringVal(std.eu* self)
	{
	}

	internal unsafe static void DestroyString(std.ey* self)
	{
	}

	/// <summary>
	/// _Off counts characters, and the shift by 1 turns it into bytes. Example: an offset of 3
	/// moves the address by 6.
	/// </summary>
	internal unsafe static std.ep* AdvanceIterator(std.ep* self, int _Off)
	{
		*(int*)self = *(int*)self + (_Off << 1);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ConstIteratorEqual(std.dl* self, std.dl* _Right)
	{
		return ((*(int*)self == *(int*)_Right) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Same 2-byte step as IncrementIterator, for the const iterator type.
	/// </summary>
	internal unsafe static std.dl* IncrementConstIterator(std.dl* self)
	{
		*(int*)self = *(int*)self + 2;
		return self;
	}

	internal unsafe static char* DerefConstIterator(std.dl* self)
	{
		return (char*)(*(int*)self);
	}

	/// <summary>
	/// _Pstring is ignored, as in InitIterator, so a const iterator holds only its address.
	/// </summary>
	internal unsafe static std.dl* InitConstIterator(std.dl* self, char* _Parg, std._Container_base0* _Pstring)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal unsafe static std.fa* GetStringAllocator(std.el* self)
	{
		// The allocator holds no state, so the string's own address serves as the allocator
		// pointer.
		return (std.fa*)self;
	}

	internal unsafe static void DestroyStringBuffer(std.ey._Bxty* self)
	{
	}

	/// <summary>
	/// Same inline-or-heap rule as StringData, applied to the std.ey layout. That layout keeps the
	/// length at offset 16 and the capacity at offset 20, which CheckOffset and IsLargeString also
	/// read.
	/// </summary>
	internal unsafe static char* StringPtr(std.ey* self)
	{
		char* ptr = (char*)self;
		if (8u <= *(uint*)((nint)self + 20))
		{
			ptr = (char*)(*(int*)self);
		}
		return ptr;
	}

	internal unsafe static char* StringConstPtr(std.ey* self)
	{
		char* ptr = (char*)self;
		if (8u <= *(uint*)((nint)self + 20))
		{
			ptr = (char*)(*(int*)self);
		}
		return ptr;
	}

	internal unsafe static void CheckIteratorCompat(std.dl* self, std.dl* _Right)
	{
	}

	/// <summary>
	/// Same character-to-byte scaling as AdvanceIterator.
	/// </summary>
	internal unsafe static std.dl* AdvanceConstIterator(std.dl* self, int _Off)
	{
		*(int*)self = *(int*)self + (_Off << 1);
		return self;
	}

	/// <summary>
	/// On a tie the left argument is returned.
	/// </summary>
	internal unsafe static uint* MaxOf(uint* _Left, uint* _Right)
	{
		uint* result;
		// Example: values 7 and 3 give the pointer to 7, and 4 and 4 give _Left.
		if (*(uint*)_Left >= *(uint*)_Right)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal unsafe static std.fa* GetValAllocator(std.eu* self)
	{
		return (std.fa*)self;
	}

	/// <summary>
	/// An offset equal to the length is allowed, because it addresses the end position. Only
	/// offsets past the length fail.
	/// </summary>
	internal unsafe static void CheckOffset(std.ey* self, uint _Off)
	{
		// Example: length 4 accepts offsets 0 to 4, and offset 5 calls amm.
		if (*(uint*)((nint)self + 16) < _Off)
		{
			amm();
		}
	}

	internal unsafe static void TidyString(std.ey* self)
	{
	}

	/// <summary>
	/// Capacity 8 or more means the characters live in a heap buffer; below 8 they are stored
	/// inline.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLargeString(std.ey* self)
	{
		return 8u <= *(uint*)((nint)self + 20);
	}

	/// <summary>
	/// Copies one 16-bit code unit, so a surrogate pair takes two calls.
	/// </summary>
	internal unsafe static void AssignChar(char* _Left, char* _Right)
	{
		*(ushort*)_Left = *(ushort*)_Right;
	}

	/// <summary>
	/// A zero count writes nothing and returns _First unchanged.
	/// </summary>
	internal unsafe static char* FillChars(char* _First, uint _Count, [MarshalAs(UnmanagedType.U2)] char _Ch)
	{
		char* ptr = _First;
		uint remaining = _Count;
		if (_Count != 0)
		{
			do
			{
				*ptr = _Ch;
				ptr += 2 / 2;
				remaining--;
			}
			while (remaining != 0);
		}
		return _First;
	}

	/// <summary>
	/// _Count is in characters and memmove takes bytes, hence the shift. memmove is used so that
	/// overlapping ranges are allowed.
	/// </summary>
	internal unsafe static char* MoveChars(char* _First1, char* _First2, uint _Count)
	{
		// Example: 3 characters move 6 bytes.
		memmove(_First1, _First2, _Count << 1);
		return _First1;
	}

	internal unsafe static GARRIMEX.Interop.Viewer.CDynPopup WrapDynPopup(GARRIMEX.Viewer.IDynPopup* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Viewer.CDynPopup(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Viewer.CUndoTransaction WrapUndoTransaction(GARRIMEX.Viewer.IUndoTransaction* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Viewer.CUndoTransaction(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Viewer.CThumbButton WrapThumbButton(GARRIMEX.Viewer.IThumbButton* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Viewer.CThumbButton(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Viewer.CViewerThumbs WrapViewerThumbs(GARRIMEX.Viewer.IViewerThumbs* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Viewer.CViewerThumbs(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Viewer.CDynNotes WrapDynNotes(GARRIMEX.Viewer.IDynNotes* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Viewer.CDynNotes(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Viewer.CZoomScale WrapZoomScale(GARRIMEX.Viewer.IZoomScale* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Viewer.CZoomScale(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Viewer.CUndoStack WrapUndoStack(GARRIMEX.Viewer.IUndoStack* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Viewer.CUndoStack(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Viewer.CViewerConfigPDF WrapViewerConfigPDF(GARRIMEX.Viewer.IViewerConfigPDF* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Viewer.CViewerConfigPDF(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Viewer.CViewerConfigXPS WrapViewerConfigXPS(GARRIMEX.Viewer.IViewerConfigXPS* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Viewer.CViewerConfigXPS(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CPDFEvent WrapPDFEvent(GARRIMEX.PDF.IPDFEvent* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CPDFEvent(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CPopup WrapPopup(GARRIMEX.PDF.IPopup* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CPopup((GARRIMEX.PDF.IAnnot*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.Viewer.CRichTextEditor WrapRichTextEditor(GARRIMEX.Viewer.IRichTextEditor* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Viewer.CRichTextEditor(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Viewer.CMediaPlayer WrapMediaPlayer(GARRIMEX.Viewer.IMediaPlayer* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Viewer.CMediaPlayer(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Viewer.CEditorTrackerStyle WrapEditorTrackerStyle(GARRIMEX.Viewer.IEditorTrackerStyle* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Viewer.CEditorTrackerStyle(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.Viewer.CTrackerStyle WrapTrackerStyle(GARRIMEX.Viewer.ITrackerStyle* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.Viewer.CTrackerStyle(pNative) : null;
	}

	/// <summary>
	/// UnfancyPointer, ToAddress, ForwardPointer, MoveString, MovePointer and ForwardPointerRef
	/// return their argument unchanged. None of them copies data or moves ownership.
	/// </summary>
	internal unsafe static char* UnfancyPointer(char* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.ey* MoveString(std.ey* _Val)
	{
		return _Val;
	}

	internal unsafe static char* ToAddress(char* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void DestroyPointer(char** _Obj)
	{
	}

	internal unsafe static char* ForwardPointer(char* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// The largest string length this string type reports, one below the allocator limit in
	/// MaxAllocatorSize.
	/// </summary>
	internal unsafe static uint MaxStringSize(std.el* self)
	{
		return 2147483646u;
	}

	internal unsafe static void DeallocateChars(char* _Ptr, uint _Size)
	{
	}

	/// <summary>
	/// Allocates room for _Count UTF-16 characters. Counts above 2147483647 are rejected first,
	/// because doubling them would overflow 32 bits.
	/// </summary>
	internal unsafe static char* AllocateChars(std.fa* self, uint _Count)
	{
		// Example: 2147483648 characters would need 4294967296 bytes, one past the 32-bit range,
		// so ajr is called.
		if (_Count > 2147483647u)
		{
			ajr();
		}
		// Example: 2048 characters give 4096 bytes and take the aligned path, while 2047 give 4094
		// bytes and use @new.
		uint bytes = _Count * 2;
		void* result;
		// Blocks of 4096 bytes or more go through the 32-byte-aligned path. They must be released
		// with the matching aligned release, not a plain delete.
		if (bytes >= 4096u)
		{
			result = AllocateAligned(bytes);
		}
		else if (bytes != 0u)
		{
			result = @new(bytes);
		}
		else
		{
			// A zero count gives null rather than a zero-length block.
			result = null;
		}
		return (char*)result;
	}

	internal unsafe static std.fa* SelectAllocator(std.fa* self)
	{
		return self;
	}

	internal unsafe static std.fa* GetConstStringAllocator(std.el* self)
	{
		return (std.fa*)self;
	}

	internal unsafe static uint MaxAllocatorSize(std.fa* allocator)
	{
		// AllocateChars and CheckedByteCount apply this same limit to their character counts
		// before doubling them.
		return 2147483647u;
	}

	internal unsafe static std.fa* GetConstValAllocator(std.eu* self)
	{
		return (std.fa*)self;
	}

	/// <summary>
	/// Copies the 32-bit pointer value from *value into *_Obj and leaves *value as it was.
	/// </summary>
	internal unsafe static void ConstructPointer(char** _Obj, char** value)
	{
		*(int*)_Obj = *(int*)value;
	}

	internal unsafe static char** MovePointer(char** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// On a tie the left argument is returned, the same as MaxOf.
	/// </summary>
	internal unsafe static uint* MinOf(uint* _Left, uint* _Right)
	{
		uint* result;
		// Example: values 5 and 2 give _Right, and 3 and 3 give _Left.
		if (*(uint*)_Right >= *(uint*)_Left)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	/// <summary>
	/// Same size rules as AllocateChars, but the size is already in bytes: 4096 or more is aligned,
	/// 1 to 4095 is a plain allocation, 0 gives null.
	/// </summary>
	internal unsafe static void* AllocateBytes(uint _Bytes)
	{
		void* result;
		// Example: 4096 bytes go to AllocateAligned, 4095 go to @new, and 0 gives null.
		if (_Bytes >= 4096u)
		{
			result = AllocateAligned(_Bytes);
		}
		else if (_Bytes != 0u)
		{
			result = @new(_Bytes);
		}
		else
		{
			result = null;
		}
		return result;
	}

	/// <summary>
	/// Turns a character count into bytes. The upper bound keeps the doubling from overflowing.
	/// Example: 10 characters give 20 bytes.
	/// </summary>
	internal static uint CheckedByteCount(uint _Count)
	{
		if (_Count > 2147483647u)
		{
			ajr();
		}
		// Counts up to 2147483647 double to at most 4294967294, which still fits in 32 bits.
		return _Count << 1;
	}

	internal unsafe static char** ForwardPointerRef(char** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns a block aligned to 32 bytes, with the address the allocator gave stored in the 4
	/// bytes just before it. 35 extra bytes cover up to 31 bytes of alignment plus that 4-byte
	/// slot.
	/// </summary>
	internal unsafe static void* AllocateAligned(uint _Bytes)
	{
		// Example: 0xFFFFFFF0 bytes plus 35 wraps to 0x13, which is not above _Bytes, so ajr is
		// called.
		uint blockSize = _Bytes + 35u;
		// An unsigned sum that is not larger than _Bytes means the addition wrapped past 32 bits.
		if (blockSize <= _Bytes)
		{
			ajr();
		}
		// The block address is kept as a 32-bit unsigned value so the rounding below can use plain
		// integer arithmetic.
		uint block = (uint)@new(blockSize);
		void* result;
		// The aligned result always lies between block plus 4 and block plus 35, so result plus
		// _Bytes never passes the end of the _Bytes plus 35 bytes requested.
		if (block != 0u)
		{
			// Rounds up to the next multiple of 32 while always leaving at least 4 bytes in front.
			// Example: block 0x1000 gives 0x1020, and 0x1000 is saved at 0x101C.
			result = (void*)((block + 35u) & 4294967264u);
			*(int*)((nint)result - 4) = (int)block;
		}
		else
		{
			// A null block ends here. The null result after it is only reached if that call
			// returns.
			_invalid_parameter_noinfo_noreturn();
			result = null;
		}
		return result;
	}

	internal unsafe static void* @new(uint size, void* _Where, an.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CDocument WrapXpsDocument(GARRIMEX.XPS.IDocument* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CDocument((GARRIMEX.IBaseDocument*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CPage WrapXpsPage(GARRIMEX.XPS.IPage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CPage(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, bb.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CLink WrapXpsLink(GARRIMEX.XPS.ILink* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CLink(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, ah.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.XPS.COutlineItem WrapXpsOutlineItem(GARRIMEX.XPS.IOutlineItem* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.COutlineItem(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, ab.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.CCryptoCert WrapCryptoCert(GARRIMEX.ICryptoCert* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.CCryptoCert(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CSignature WrapXpsSignature(GARRIMEX.XPS.ISignature* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CSignature(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CSignatureSpot WrapSignatureSpot(GARRIMEX.XPS.ISignatureSpot* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CSignatureSpot(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, aq.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CRichText WrapPdfRichText(GARRIMEX.PDF.IRichText* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CRichText(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CDest WrapDest(GARRIMEX.PDF.IDest* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CDest(pNative) : null;
	}

	/// <summary>
	/// The wrapper is given the interface at offset 4 of the native object, not the object's start.
	/// </summary>
	internal unsafe static GARRIMEX.Interop.PDF.CInkLineSegment WrapPdfInkLineSegment(GARRIMEX.PDF.IInkLineSegment* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CInkLineSegment((GARRIMEX.Graphics.IPointsArray*)((nint)pNative + 4)) : null;
	}

	/// <summary>
	/// As with WrapPdfInkLineSegment, the interface at offset 4 is passed.
	/// </summary>
	internal unsafe static GARRIMEX.Interop.PDF.CInkEraser WrapInkEraser(GARRIMEX.PDF.IInkEraser* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CInkEraser((GARRIMEX.Graphics.IPointsArray*)((nint)pNative + 4)) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CSoundStream WrapSoundStream(GARRIMEX.PDF.ISoundStream* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CSoundStream(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CMediaCriteria WrapMediaCriteria(GARRIMEX.PDF.IMediaCriteria* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CMediaCriteria(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CMediaPlay WrapMediaPlay(GARRIMEX.PDF.IMediaPlay* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CMediaPlay(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CMediaScreen WrapMediaScreen(GARRIMEX.PDF.IMediaScreen* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CMediaScreen(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CSingleRendition WrapSingleRendition(GARRIMEX.PDF.ISingleRendition* pNative)
	{
		// Single renditions are passed as the general media rendition interface at the same
		// address.
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CSingleRendition((GARRIMEX.PDF.IMediaRendition*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CMultiLangText WrapMultiLangText(GARRIMEX.PDF.IMultiLangText* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CMultiLangText(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CAnnotDesign WrapAnnotDesign(GARRIMEX.PDF.IAnnotDesign* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CAnnotDesign(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CActionRendition WrapActionRendition(GARRIMEX.PDF.IActionRendition* pNative)
	{
		// Rendition and script actions are passed to their wrappers as the general action
		// interface, with the address unchanged.
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CActionRendition((GARRIMEX.PDF.IPDFAction*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CBarcodeImage WrapBarcodeImage(GARRIMEX.PDF.IBarcodeImage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CBarcodeImage(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CRichMediaScene WrapRichMediaScene(GARRIMEX.PDF.IRichMediaScene* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CRichMediaScene(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CRichMediaContent WrapRichMediaContent(GARRIMEX.PDF.IRichMediaContent* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CRichMediaContent(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CRichMediaPresent WrapRichMediaPresent(GARRIMEX.PDF.IRichMediaPresent* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CRichMediaPresent(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CRichMediaFile WrapRichMediaFile(GARRIMEX.PDF.IRichMediaFile* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CRichMediaFile(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.C3DScene Wrap3DScene(GARRIMEX.PDF.I3DScene* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.C3DScene(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.C3DSharedScene Wrap3DSharedScene(GARRIMEX.PDF.I3DSharedScene* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.C3DSharedScene(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.C3DActOptions Wrap3DActOptions(GARRIMEX.PDF.I3DActOptions* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.C3DActOptions(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.C3DBackground Wrap3DBackground(GARRIMEX.PDF.I3DBackground* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.C3DBackground(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.C3DRendering Wrap3DRendering(GARRIMEX.PDF.I3DRendering* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.C3DRendering(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.C3DLightingScheme Wrap3DLightingScheme(GARRIMEX.PDF.I3DLightingScheme* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.C3DLightingScheme(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.C3DMeasure Wrap3DMeasure(GARRIMEX.PDF.I3DMeasure* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.C3DMeasure(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.C3DCrossSection Wrap3DCrossSection(GARRIMEX.PDF.I3DCrossSection* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.C3DCrossSection(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.C3DNode Wrap3DNode(GARRIMEX.PDF.I3DNode* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.C3DNode(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CIconProperties WrapIconProperties(GARRIMEX.PDF.IIconProperties* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CIconProperties(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CMediaPlaySettings WrapMediaPlaySettings(GARRIMEX.PDF.IMediaPlaySettings* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CMediaPlaySettings(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CMediaScreenSettings WrapMediaScreenSettings(GARRIMEX.PDF.IMediaScreenSettings* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CMediaScreenSettings(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CMediaWindow WrapMediaWindow(GARRIMEX.PDF.IMediaWindow* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CMediaWindow(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, av.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* @new(uint size, void* _Where, cg.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* DeleteStatusPdfa(GARRIMEX.Interop.PDF.CStatusPDFA* self, uint flags)
	{
		// Same release-then-free order as the other 8-byte callback objects, for the PDF/A status
		// handle.
		FreeStatusPdfaRoot((hz*)((nint)self + 4));
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	internal unsafe static void DestructStatusPdfa(GARRIMEX.Interop.PDF.CStatusPDFA* self)
	{
		FreeStatusPdfaRoot((hz*)((nint)self + 4));
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeStatusPdfaRoot(hz* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)self = 0;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CDocProperties WrapDocProperties(GARRIMEX.PDF.IDocProperties* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CDocProperties(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.COutlineItem WrapPdfOutlineItem(GARRIMEX.PDF.IOutlineItem* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.COutlineItem(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CNamedDests WrapPdfNamedDests(GARRIMEX.PDF.INamedDests* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CNamedDests(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CFormFields WrapFormFields(GARRIMEX.PDF.IFormFields* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CFormFields(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CLayers WrapLayers(GARRIMEX.PDF.ILayers* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CLayers(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CEmbeddedFiles WrapEmbeddedFiles(GARRIMEX.PDF.IEmbeddedFiles* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CEmbeddedFiles(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CDocResources WrapDocResources(GARRIMEX.PDF.IDocResources* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CDocResources(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CArticles WrapArticles(GARRIMEX.PDF.IArticles* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CArticles(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.COptimizer WrapOptimizer(GARRIMEX.PDF.IOptimizer* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.COptimizer(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, ag.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CFormGroupNode WrapFormGroupNode(GARRIMEX.PDF.IFormGroupNode* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CFormGroupNode(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CSignature WrapPdfSignature(GARRIMEX.PDF.ISignature* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CSignature(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CSignatureReference WrapSignatureReference(GARRIMEX.PDF.ISignatureReference* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CSignatureReference(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CFieldsList WrapFieldsList(GARRIMEX.PDF.IFieldsList* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CFieldsList(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CCalculationOrder WrapCalculationOrder(GARRIMEX.PDF.ICalculationOrder* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CCalculationOrder(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CFormData WrapFormData(GARRIMEX.PDF.IFormData* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CFormData(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, ca.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* @new(uint size, void* _Where, cs.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* @new(uint size, void* _Where, aa.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CImageObject WrapImageObject(GARRIMEX.PDF.IImageObject* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CImageObject(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, cp.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CNamedLayer WrapNamedLayer(GARRIMEX.PDF.INamedLayer* pNative)
	{
		// A named layer is passed as the general layer interface at the same address.
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CNamedLayer((GARRIMEX.PDF.ILayer*)(pNative)) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, au.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* @new(uint size, void* _Where, am.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CAnnots WrapPdfAnnots(GARRIMEX.PDF.IAnnots* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CAnnots(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CPictures WrapPictures(GARRIMEX.PDF.IPictures* pNative)
	{
		// Pictures are passed as the general images interface, with only the pointer's type
		// changing.
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CPictures((GARRIMEX.PDF.IImages*)(pNative)) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CMeasureViewport WrapMeasureViewport(GARRIMEX.PDF.IMeasureViewport* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CMeasureViewport(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.OGC.CMapFrames WrapMapFrames(GARRIMEX.OGC.IMapFrames* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.OGC.CMapFrames(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, ai.__clr_placement_new_t tag)
	{
		return _Where;
	}

	[SecuritySafeCritical]
	internal unsafe static GARRIMEX.NET.PDF.IStatusPDFA GetStatusPdfa(hz* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (GARRIMEX.NET.PDF.IStatusPDFA)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static hz* SetStatusPdfa(hz* self, GARRIMEX.NET.PDF.IStatusPDFA t)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return self;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static hz* InitStatusPdfaRoot(hz* self)
	{
		// The PDF/A status slot starts with an empty target, and SetStatusPdfa places the object
		// in it later.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CFileFields WrapFileFields(GARRIMEX.PDF.IFileFields* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CFileFields(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CPortfolioFolder WrapPortfolioFolder(GARRIMEX.PDF.IPortfolioFolder* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CPortfolioFolder(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CPortfolioColors WrapPortfolioColors(GARRIMEX.PDF.IPortfolioColors* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CPortfolioColors(pNative) : null;
	}

	/// <summary>
	/// A packed layout: the type byte is followed by three floats at unaligned offsets 1, 5 and 9,
	/// all set to 0.
	/// </summary>
	internal unsafe static GARRIMEX.sx_color_f_rgb* InitColorFloatRgb(GARRIMEX.sx_color_f_rgb* self)
	{
		*(sbyte*)self = 34;
		*(float*)((nint)self + 1) = 0f;
		*(float*)((nint)self + 5) = 0f;
		*(float*)((nint)self + 9) = 0f;
		return self;
	}

	internal unsafe static void* @new(uint size, void* _Where, bv.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CDocSecurity WrapDocSecurity(GARRIMEX.PDF.IDocSecurity* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CDocSecurity(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CDocParts WrapDocParts(GARRIMEX.PDF.IDocParts* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CDocParts(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CViewerOptions WrapViewerOptions(GARRIMEX.PDF.IViewerOptions* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CViewerOptions(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CLogicalStructure WrapLogicalStructure(GARRIMEX.PDF.ILogicalStructure* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CLogicalStructure(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CDocReqs WrapDocReqs(GARRIMEX.PDF.IDocReqs* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CDocReqs(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CDocScripts WrapDocScripts(GARRIMEX.PDF.IDocScripts* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CDocScripts(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CSaveOptions WrapSaveOptions(GARRIMEX.PDF.ISaveOptions* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CSaveOptions(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CActionJScript WrapActionJScript(GARRIMEX.PDF.IActionJScript* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CActionJScript((GARRIMEX.PDF.IPDFAction*)(pNative)) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, br.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* DeleteCustomSecurity(GARRIMEX.Interop.PDF.CCustomSecurity* self, uint flags)
	{
		// Custom security objects use the same 8-byte layout with the handle at offset 4.
		FreeCustomSecurityRoot((ic*)((nint)self + 4));
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	internal unsafe static void DestructCustomSecurity(GARRIMEX.Interop.PDF.CCustomSecurity* self)
	{
		FreeCustomSecurityRoot((ic*)((nint)self + 4));
	}

	[SecuritySafeCritical]
	internal unsafe static GARRIMEX.NET.PDF.ICustomSecurity GetCustomSecurity(ic* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (GARRIMEX.NET.PDF.ICustomSecurity)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ic* SetCustomSecurity(ic* self, GARRIMEX.NET.PDF.ICustomSecurity t)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeCustomSecurityRoot(ic* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)self = 0;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static ic* InitCustomSecurityRoot(ic* self)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// The password and certificate security wrappers take the same standard security interface
	/// type. Which class is built is up to the caller.
	/// </summary>
	internal unsafe static GARRIMEX.Interop.PDF.CPasswordSecurity WrapPasswordSecurity(GARRIMEX.PDF.IStandardSecurity* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CPasswordSecurity(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.PDF.CPKISecurity WrapPKISecurity(GARRIMEX.PDF.IStandardSecurity* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.PDF.CPKISecurity(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.CPasswordVerifier WrapPasswordVerifier(GARRIMEX.IPasswordVerifier* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.CPasswordVerifier(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, ao.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* @new(uint size, void* _Where, bd.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CNamedDests WrapXpsNamedDests(GARRIMEX.XPS.INamedDests* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CNamedDests(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CSignatureSpots WrapSignatureSpots(GARRIMEX.XPS.ISignatureSpots* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CSignatureSpots(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CDocStructure WrapDocStructure(GARRIMEX.XPS.IDocStructure* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CDocStructure(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, bf.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CImage WrapXpsImage(GARRIMEX.XPS.IImage* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CImage(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CCoreProperties WrapCoreProperties(GARRIMEX.XPS.ICoreProperties* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CCoreProperties(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CDocuments WrapXpsDocuments(GARRIMEX.XPS.IDocuments* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CDocuments(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CResources WrapXpsResources(GARRIMEX.XPS.IResources* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CResources(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CSignatures WrapXpsSignatures(GARRIMEX.XPS.ISignatures* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CSignatures(pNative) : null;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CAnnots WrapXpsAnnots(GARRIMEX.XPS.IAnnots* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CAnnots(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, bp.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CLinks WrapXpsLinks(GARRIMEX.XPS.ILinks* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CLinks(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, ck.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static GARRIMEX.Interop.XPS.CFont WrapXpsFont(GARRIMEX.XPS.IFont* pNative)
	{
		return (pNative != null) ? new GARRIMEX.Interop.XPS.CFont(pNative) : null;
	}

	internal unsafe static void* @new(uint size, void* _Where, aw.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Keeps both the first failure and the one raised while cleaning up after it.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		// Message only, with no inner exception. The two-argument overload below keeps the cause.
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterUninitializer(EventHandler handler)
	{
		// InitializeUninitializer registers OnDomainUnload through this. Each call adds one more
		// handler.
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Copies the native GUID field by field: 4 bytes, 2 bytes, 2 bytes, then 8 single bytes at
	/// offsets 8 to 15. The result does not depend on the struct's own packing.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Guid ToGuid(_GUID* guid)
	{
		return new Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
	}

	/// <summary>
	/// Returns false for reasons 0 and 1 and true for every other value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		uint reason = __scrt_native_dllmain_reason;
		switch (reason)
		{
		case 0:
		case 1:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Does nothing beyond returning 0. KeepAlive on a boxed constant has no effect on any object.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int DefaultDomainCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		bool result = false;
		// True when asf() holds and vy is false, or when asg() holds, wf is false and the native
		// startup state is still uninitialized. Otherwise false.
		if ((asf() && !vy) || (asg() && !wf && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized))
		{
			result = true;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInitialized()
	{
		return vw;
	}

	/// <summary>
	/// Each Reset* helper writes one field back to its start value and touches nothing else. None
	/// of them takes the lock.
	/// </summary>
	internal static void ResetInitialized()
	{
		initialized = 0;
	}

	internal static void ResetUninitialized()
	{
		uninitialized = 0;
	}

	internal static void ResetDefaultDomain()
	{
		isDefaultDomain = false;
	}

	internal static void ResetPerAppDomainProgress()
	{
		perAppDomainProgress = Progress.NotStarted;
	}

	internal static void ResetPerProcessProgress()
	{
		perProcessProgress = Progress.NotStarted;
	}

	internal static void ResetVtablesProgress()
	{
		vtablesProgress = Progress.NotStarted;
	}

	internal static void ResetNativeProgress()
	{
		nativeProgress = Progress.NotStarted;
	}

	/// <summary>
	/// The message is set first, so a failure inside the call is reported as a default appdomain
	/// failure.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static void InitializeDefaultAppDomain(LanguageSupport* self)
	{
		SetErrorMessage((ii*)(self), "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		// asj is called with no arguments. If nothing replaces the message set above, that message
		// is what a failure reports.
		asj();
	}

	/// <summary>
	/// Registers OnDomainUnload. The message names this step in case registration fails.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void InitializeUninitializer(LanguageSupport* self)
	{
		SetErrorMessage((ii*)(self), "The C++ module failed to load during registration for the unload events.\n");
		// The handler is OnDomainUnload, which does nothing until initialized is nonzero.
		RegisterUninitializer(new EventHandler(OnDomainUnload));
	}

	[SecurityCritical]
	internal static void RunAppExitCallbacks()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// The steps run in this order: exit callbacks, then the runtime cleanup if wc is set, then the
	/// startup state is reset. Clearing wc keeps the runtime cleanup from running twice.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int NativeExitCallback(void* cookie)
	{
		_exit_callback();
		vy = false;
		if (wc)
		{
			_cexit();
			// The startup state goes back to uninitialized only on the _cexit path. Together with
			// wf being cleared below, that lets the second branch of NeedsInitialization become
			// true again.
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			wc = false;
		}
		wf = false;
		return 0;
	}

	/// <summary>
	/// Runs once per domain at unload. The exchange on uninitialized stops a second call from
	/// running the callbacks again. Nothing runs when initialization never completed.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	[SecurityCritical]
	internal static void OnDomainUnload(object sender, EventArgs e)
	{
		if (initialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0)
		{
			// The shared count is lowered first, so only the last caller to reach zero runs the
			// final step after its callbacks.
			bool last = Interlocked.Decrement(ref vz) == 0;
			// Every caller that wins the exchange runs the app exit callbacks, whatever the count
			// reached.
			RunAppExitCallbacks();
			if (last)
			{
				ata();
			}
		}
	}

	/// <summary>
	/// Undoes the increment made by Initialize and runs the exit callbacks. Only the caller that
	/// brings the count to zero runs the final step. Any exception raised here is wrapped together
	/// with the original failure.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void Cleanup(LanguageSupport* self, Exception innerException)
	{
		try
		{
			// The count is lowered before the callbacks, so a callback that throws still leaves it
			// lowered.
			bool last = Interlocked.Decrement(ref vz) == 0;
			RunAppExitCallbacks();
			if (last)
			{
				ata();
			}
		}
		catch (Exception nestedException)
		{
			// innerException is the load failure passed in from Initialize. The nested one is what
			// this cleanup threw.
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			// A thrown object that is not an Exception has no Exception value to pass on, so null
			// is used for it.
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Creates an empty handle for the error message. It must run before any SetErrorMessage call,
	/// which reads that handle.
	/// </summary>
	[SecurityCritical]
	internal unsafe static LanguageSupport* InitLanguageSupport(LanguageSupport* self)
	{
		InitErrorMessageRoot((ii*)(self));
		return self;
	}

	/// <summary>
	/// Frees the message handle. After this, the message getters and setters must not be used.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void DestroyLanguageSupport(LanguageSupport* self)
	{
		FreeErrorMessageRoot((ii*)(self));
	}

	/// <summary>
	/// Loads the module under a constrained region. On any failure the current error message is
	/// rethrown as a ModuleLoadException, with the failure as its inner exception.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void Initialize(LanguageSupport* self)
	{
		bool flag = false;
		// Marks the try below as a constrained execution region, so the runtime prepares its catch
		// and finally handlers before the try body runs.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// The message is set before each step, so a failure reports the step that was running
			// when it happened.
			SetErrorMessage((ii*)(self), "The C++ module failed to load.\n");
			// The increment and the flag sit in a finally block, where a thread abort is deferred.
			// That keeps them together, so flag is true exactly when the increment happened.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref vz);
				flag = true;
			}
			// Any exception from asx reaches the handlers below with the message set above still
			// in place.
			asx(self);
		}
		catch (Exception innerException)
		{
			// Cleanup runs only when the increment happened; otherwise the shared count would be
			// lowered once too often.
			if (flag)
			{
				// Cleanup throws its own wrapped exception if its callbacks fail, so the throw
				// below runs only when cleanup returns normally.
				Cleanup(self, innerException);
			}
			ThrowModuleLoadException(GetErrorMessage((ii*)(self)), innerException);
		}
		catch
		{
			if (flag)
			{
				Cleanup(self, null);
			}
			ThrowModuleLoadException(GetErrorMessage((ii*)(self)), null);
		}
	}

	[SecuritySafeCritical]
	internal unsafe static string GetErrorMessage(ii* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		// A slot whose handle never got a message returns null here, and ModuleLoadException then
		// carries a null message.
		return (string)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ii* SetErrorMessage(ii* self, string t)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeErrorMessageRoot(ii* self)
	{
		IntPtr intPtr = (IntPtr)(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static ii* InitErrorMessageRoot(ii* self)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// An exception filter. It returns 0, which keeps the search going, for any other exception
	/// code. For the matching code it stores the exception record and context as the current
	/// exception, then terminates the process.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
	internal unsafe static int TerminateOnCppException(_EXCEPTION_POINTERS* pExPtrs)
	{
		// The first word of the exception pointers block points to the exception record, and the
		// second word at offset 4 points to the context.
		EHExceptionRecord* ptr = (EHExceptionRecord*)(*(int*)pExPtrs);
		// Any other exception code returns 0 at once and leaves both current-exception slots
		// unchanged.
		if (*(int*)ptr != -529697949)
		{
			return 0;
		}
		*(int*)__current_exception() = (int)ptr;
		// The context pointer is copied as a 32-bit value into the slot that
		// __current_exception_context returns.
		int v = *(int*)((nint)pExPtrs + 4);
		*(int*)__current_exception_context() = v;
		terminate();
		// Reached only if terminate returns.
		return 0;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void __ehvec_dtor(void* ptr, uint size, int count, delegate*<void*, void> destructor)
	{
		// The cast to uint selects the overload whose count parameter is uint, not this int
		// overload.
		__ehvec_dtor(ptr, size, (uint)count, destructor);
	}

	/// <summary>
	/// Returns the boxed handle, or null when no lock handle was ever stored.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType GetLockObject()
	{
		// A null lockHandle means no lock object has been stored yet.
		if (lockHandle != null)
		{
			IntPtr intPtr = (IntPtr)lockHandle;
			return (ValueType)GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void SetLockObject(object value)
	{
		// lockHandle is cleared first, then atn receives the new object.
		lockHandle = null;
		atn(value);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		return ato() != null;
	}

	/// <summary>
	/// The lock object is created the first time a reference is taken, and the count restarts at 0.
	/// Each AddLockRef needs one matching ReleaseLockRef.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void AddLockRef()
	{
		if (!IsLockInitialized())
		{
			SetLockObject(new object());
			lockRefCount = 0;
		}
		lockRefCount++;
	}

	/// <summary>
	/// Dropping to zero releases the lock object. A later AddLockRef then creates a new one.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void ReleaseLockRef()
	{
		lockRefCount--;
		if (lockRefCount == 0)
		{
			// Example: two AddLockRef calls bring the count to 2. The first ReleaseLockRef leaves
			// 1, and the second reaches 0 and calls atp.
			atp();
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void EnterLock()
	{
		// Monitor.Enter on a null object throws ArgumentNullException, so this needs a lock that
		// already exists. TryEnterLock checks that first.
		Monitor.Enter(ato());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void ExitLock()
	{
		// Monitor.Exit throws SynchronizationLockException when the calling thread does not hold
		// the lock, so it must pair with an enter on the same thread.
		Monitor.Exit(ato());
	}

	/// <summary>
	/// Returns false and takes no lock when the lock object does not exist. Callers must only exit
	/// when this returned true.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			EnterLock();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			ExitLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Takes a reference, creating the lock if needed, and reports whether it now exists.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitLock()
	{
		// Every InitLock adds a reference, even when the lock already existed, so each one needs a
		// matching ReleaseLock.
		AddLockRef();
		return IsLockInitialized();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void ReleaseLock()
	{
		ReleaseLockRef();
	}

	/// <summary>
	/// Appends func to an exit list whose begin and end pointers are stored encoded. It returns 0
	/// only when the entry was stored. It returns -1 when func is null, when the lock has not been
	/// set up, or when growing the list ran out of memory. The list size is counted in 4-byte
	/// entries, not bytes.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		bool flag = true;
		delegate*<void> added = null;
		if (func == null)
		{
			return -1;
		}
		// TryEnterLock returns false when the lock object was never created, so no entry is added
		// and the call returns -1.
		if (TryEnterLock() == flag)
		{
			try
			{
				// The stored pointers are encoded and must be decoded before any arithmetic. They
				// are encoded again before being stored, or later decoding would produce garbage.
				delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
				delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
				// The distance is in bytes. One entry takes 4 bytes, so used >> 2 is the entry
				// count.
				int used = (int)((nint)end - (nint)begin);
				// The list grows when the entry count has reached the capacity. Example: capacity
				// 32 and 128 bytes used gives 32 entries, and 31 < 32 triggers growth.
				if ((*__pexit_list_size - 1) < ((uint)used >> 2))
				{
					try
					{
						// Growth doubles the block while it is under 2048 bytes, and after that
						// adds at most 2048 bytes at a time. Example: 32 entries means 128 bytes,
						// so the new block is 256 bytes and holds 64 entries.
						uint bytes = *__pexit_list_size * 4;
						uint growth;
						if (bytes < 2048)
						{
							growth = bytes;
						}
						else
						{
							growth = 2048u;
						}
						// Example: 600 entries make 2400 bytes. Growth is capped at 2048, so the
						// new block is 4448 bytes.
						IntPtr cb = new IntPtr((int)(bytes + growth));
						IntPtr p = new IntPtr(begin);
						IntPtr newBlock = Marshal.ReAllocHGlobal(p, cb);
						// ReAllocHGlobal may move the block, so end is rebuilt from the byte
						// offset used rather than kept as an old address.
						end = (delegate*<void>*)((nint)newBlock.ToPointer() + used);
						begin = (delegate*<void>*)newBlock.ToPointer();
						uint size = *__pexit_list_size;
						uint increment;
						// The entry capacity grows by the same amount as the bytes: doubled up to
						// 512 entries, then 512 more each time.
						if (512u < size)
						{
							// Example: 600 entries grow by 512 to 1112, which is 4448 bytes and
							// matches the block size computed above.
							increment = 512u;
						}
						else
						{
							increment = size;
						}
						*__pexit_list_size = size + increment;
					}
					catch (OutOfMemoryException)
					{
						// Fallback that adds only 16 bytes, which is 4 entries. Example: 1024
						// entries would normally grow to 6144 bytes; here the block becomes 4112
						// bytes and holds 1028 entries. If this smaller request also fails, the
						// exception reaches the outer catch and nothing is added.
						IntPtr cb2 = new IntPtr((int)(*__pexit_list_size * 4 + 16));
						IntPtr p2 = new IntPtr(begin);
						IntPtr newBlock2 = Marshal.ReAllocHGlobal(p2, cb2);
						// The old end is rebased onto the new block by keeping its distance from
						// the old begin.
						end = (delegate*<void>*)((nint)newBlock2.ToPointer() - (nint)begin + (nint)end);
						begin = (delegate*<void>*)newBlock2.ToPointer();
						*__pexit_list_size = *__pexit_list_size + 4;
					}
				}
				*end = func;
				// Advances by one 4-byte entry.
				end = (delegate*<void>*)((nint)end + 4);
				// added is set only after the entry has been written and end advanced.
				added = func;
				*__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
				*__ponexitend_e = (delegate*<void>*)EncodePointer(end);
			}
			catch (OutOfMemoryException)
			{
			}
			finally
			{
				// The lock is released on every path, including out-of-memory, so a later exit
				// registration cannot deadlock.
				TryExitLock();
			}
			// added stays null if anything threw before the entry was written, which turns the
			// result into -1.
			if (added != null)
			{
				return 0;
			}
		}
		return -1;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		// The list is only created when the lock is available; otherwise result stays 0.
		if (InitLock() == flag)
		{
			// 128 bytes holds 32 entries of 4 bytes, which matches the capacity of 32 set below.
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			wp = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			wt = wp;
			wq = 32u;
			// 1 reports that the list was created. It stays 0 when InitLock did not give a lock.
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		bool flag = true;
		// Unlike _initatexit_m, this returns 1 even when the lock was unavailable and the list was
		// not created.
		if (InitLock() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			// end receives begin's encoded value, so both decode to the same address and the list
			// starts empty. The first _atexit_helper call then measures a distance of 0.
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		// typeof(ThisModule).Module is the module that defines ThisModule, so tokens are resolved
		// against this module and no other.
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The value passed in is a metadata method token, not a callable address. It is resolved
	/// against this module to get the real entry point.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		// The pointer value is narrowed to int, the width of a metadata token.
		RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		// GetFunctionPointer gives the method's native entry address, which is returned here as a
		// typed function pointer.
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
