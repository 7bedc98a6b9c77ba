/*
 * A Windows Forms control that hosts a native document viewer. It owns wrapped native objects for
 * the viewer, its drawing context and touch support, and it keeps switches for scrolling, dragging
 * and gestures. It turns the border and scrollbar choices into window style bits and sends
 * key-down messages to native handling. OnCreateControl must run before Application is read,
 * because it marks the control as created and builds the viewer. Dispose tears down the native
 * objects in a fixed order.
 */
#define DEBUG
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Forms;

namespace GARRIMEX.NET;

public partial class PDFZalvarexFormsControl : Control, IRaiseViewerEvents
{
	private IViewerEvents m_OnEvent;

	private readonly Interop.CRefObject m_Viewer;

	private readonly Interop.CRefObject m_Context;

	private unsafe Interop.Viewer.CViewerEvents* m_Events;

	private unsafe Interop.Viewer.CTextEditCallback* m_TextEditor;

	private Interop.Viewer.CViewerCanvas m_Canvas;

	private Interop.Viewer.CViewerConfig m_Config;

	private BorderStyle m_borderStyle;

	private Viewer.ScrollbarsStyle m_scrollbarsStyle;

	private IApplication m_Application;

	private bool m_bEnableKeysScroll;

	private bool m_bEnableBarScroll;

	private bool m_bEnableWheelScroll;

	private bool m_bEnableMouseDrag;

	private bool m_bEnableZoomGesture;

	private bool m_bEnableScrollGesture;

	private bool m_bEnableRotateGesture;

	private bool m_bTouchForGesturesOnly;

	private bool m_bWndErase;

	private bool m_bCapture;

	private bool m_bOnCreate;

	private readonly Interop.CRefObject m_TouchSupport;

	private unsafe CTouchCallback* m_pTouchCallback;

	private Interop.Viewer.CSystemClipboard m_pClipboard;

	private PDFZalvarexControlEvents m_pEvents;

	public event IViewerEvents OnEvent
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			// The synchronized accessors lock the instance, so concurrent subscribers cannot
			// overwrite each other's delegates.
			m_OnEvent = (IViewerEvents)Delegate.Combine(m_OnEvent, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			m_OnEvent = (IViewerEvents)Delegate.Remove(m_OnEvent, value);
			GC.KeepAlive(this);
		}
	}

	protected void raise_OnEvent(Viewer.IViewerEvent value0)
	{
		// Copying to a local keeps a concurrent remove from nulling the delegate between the check
		// and the call.
		IViewerEvents handler = m_OnEvent;
		if (handler != null)
		{
			handler(value0);
		}
	}

	public Viewer.ScrollbarsStyle ScrollbarsStyle
	{
		get
		{
			return m_scrollbarsStyle;
		}
		set
		{
			if (m_scrollbarsStyle != value)
			{
				m_scrollbarsStyle = value;
				// The handle is recreated only on a real change; the new window reads CreateParams
				// again and picks up the style bits for the new value.
				RecreateHandle();
			}
		}
	}

	public BorderStyle BorderStyle
	{
		get
		{
			return m_borderStyle;
		}
		set
		{
			if (m_borderStyle != value)
			{
				m_borderStyle = value;
				RecreateHandle();
			}
		}
	}

	public unsafe bool EnableZoomGesture
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool result;
			// Once the native touch callback exists it holds the live value. The local field is
			// used only before then and is not updated afterwards.
			if (m_pTouchCallback != null)
			{
				result = m_pTouchCallback->m_bEnableZoomGesture;
				return result;
			}
			result = m_bEnableZoomGesture;
			return result;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if (m_pTouchCallback != null)
			{
				m_pTouchCallback->m_bEnableZoomGesture = value;
			}
			else
			{
				m_bEnableZoomGesture = value;
			}
		}
	}

	public unsafe bool EnableScrollGesture
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool result;
			if (m_pTouchCallback != null)
			{
				result = m_pTouchCallback->m_bEnableScrollGesture;
				return result;
			}
			result = m_bEnableScrollGesture;
			return result;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if (m_pTouchCallback != null)
			{
				m_pTouchCallback->m_bEnableScrollGesture = value;
			}
			else
			{
				m_bEnableScrollGesture = value;
			}
		}
	}

	public unsafe bool EnableRotateGesture
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool result;
			if (m_pTouchCallback != null)
			{
				result = m_pTouchCallback->m_bEnableRotateGesture;
				return result;
			}
			result = m_bEnableRotateGesture;
			return result;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if (m_pTouchCallback != null)
			{
				m_pTouchCallback->m_bEnableRotateGesture = value;
			}
			else
			{
				m_bEnableRotateGesture = value;
			}
		}
	}

	public bool EnableKeysScroll
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_bEnableKeysScroll;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			m_bEnableKeysScroll = value;
		}
	}

	public bool EnableBarScroll
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_bEnableBarScroll;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			m_bEnableBarScroll = value;
		}
	}

	public bool EnableWheelScroll
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_bEnableWheelScroll;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			m_bEnableWheelScroll = value;
		}
	}

	public bool EnableMouseDrag
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_bEnableMouseDrag;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			m_bEnableMouseDrag = value;
		}
	}

	public bool TouchForGesturesOnly
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_bTouchForGesturesOnly;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			m_bTouchForGesturesOnly = value;
		}
	}

	public IApplication Application
	{
		get
		{
			if (!m_bOnCreate)
			{
				// This line is compiled in whatever the build configuration, because DEBUG is
				// defined at the top of this file.
				Debug.WriteLine("PDF Zalvarex (.NET) - PDFZalvarexFormsControl.CreateControl is missed");
				Exception.ThrowException(ErrorCode.WRONG_STATE);
			}
			// Builds the viewer lazily on first access if no application exists yet.
			if (m_Application == null)
			{
				CreateViewer();
			}
			return m_Application;
		}
	}

	public Viewer.ISystemClipboard Clipboard => m_pClipboard;

	public PDFZalvarexControlEvents Events
	{
		get
		{
			// Created on first access and reused afterwards.
			if (null == m_pEvents)
			{
				m_pEvents = new PDFZalvarexControlEvents();
			}
			return m_pEvents;
		}
	}

	protected override unsafe void OnCreateControl()
	{
		// Set before CreateViewer, so the state check in the Application getter passes from here
		// on. The viewer is built only when no native viewer object exists yet.
		m_bOnCreate = true;
		if (m_Viewer.NObj == null)
		{
			CreateViewer();
		}
	}

	protected override CreateParams CreateParams
	{
		get
		{
			CreateParams createParams = base.CreateParams;
			switch (m_borderStyle)
			{
			case BorderStyle.Fixed3D:
				// Each case sets or clears the same style bit (8388608, whose complement is
				// -8388609) and the same extended bit (512, whose complement is -513). For
				// example, FixedSingle sets 8388608 and clears 512, so switching styles never
				// leaves a stale bit behind.
				createParams.Style &= -8388609;
				createParams.ExStyle |= 512;
				break;
			case BorderStyle.FixedSingle:
				createParams.Style |= 8388608;
				createParams.ExStyle &= -513;
				break;
			case BorderStyle.None:
				createParams.Style &= -8388609;
				createParams.ExStyle &= -513;
				break;
			}
			switch (m_scrollbarsStyle)
			{
			case Viewer.ScrollbarsStyle.None:
				// -3145729 is the complement of 3145728, so None clears the two bits that every
				// other value sets.
				createParams.Style &= -3145729;
				break;
			default:
				createParams.Style |= 3145728;
				break;
			}
			GC.KeepAlive(this);
			return createParams;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	protected override bool ProcessCmdKey(ref Message m, Keys key)
	{
		bool result = false;
		// Only messages numbered 256 reach OnKeyboardMsg. If it sets result, the key counts as
		// handled and base.ProcessCmdKey is skipped.
		if (m.Msg == 256)
		{
			IntPtr lParam = m.LParam;
			IntPtr wParam = m.WParam;
			OnKeyboardMsg((uint)m.Msg, wParam, lParam, ref result);
		}
		GC.KeepAlive(this);
		bool result2;
		if (result)
		{
			result2 = true;
			return result2;
		}
		result2 = base.ProcessCmdKey(ref m, key);
		return result2;
	}

	private void OnWndErase()
	{
		FreeContext();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	private bool ProcessClipboardHotKeys(uint key, uint flags)
	{
		// If any bit of 2621440 is set, no shortcut applies. Ctrl is either bit of 0x140000 and
		// shift is bit 17. Example: key 67 with flags 0x40000 gives ctrl true and shift false, so
		// Copy runs and the method returns true.
		if ((flags & 2621440) != 0)
		{
			return false;
		}
		bool ctrl = (flags & 0x140000) != 0;
		bool shift = ((flags >> 17) & 1) != 0;
		bool copy = false;
		bool cut = false;
		bool paste = false;
		switch (key)
		{
		// Key 45 does two jobs: with ctrl alone it copies, with shift alone it pastes. Key 46 with
		// shift alone cuts.
		case 45u:
			copy = ctrl && !shift;
			paste = !ctrl && shift;
			break;
		case 46u:
			cut = !ctrl && shift;
			break;
		case 67u:
			copy = ctrl && !shift;
			break;
		case 86u:
			paste = ctrl && !shift;
			break;
		case 88u:
			cut = ctrl && !shift;
			break;
		}
		// For any key at most one of the three flags can be true, so at most one clipboard call is
		// made.
		if (copy)
		{
			m_pClipboard.Copy();
		}
		else if (cut)
		{
			m_pClipboard.Cut();
		}
		else if (paste)
		{
			m_pClipboard.Paste();
		}
		GC.KeepAlive(this);
		return copy || cut || paste;
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		// The order is bgl, then the base control, then touch support, the drawing context and
		// finally the viewer. Each step sits in a finally block, so a throw in one step still lets
		// the later ones run.
		if (A_0)
		{
			try
			{
				bgl();
			}
			finally
			{
				try
				{
					base.Dispose(true);
				}
				finally
				{
					try
					{
						((IDisposable)m_TouchSupport).Dispose();
					}
					finally
					{
						try
						{
							((IDisposable)m_Context).Dispose();
						}
						finally
						{
							((IDisposable)m_Viewer).Dispose();
						}
					}
				}
			}
		}
		else
		{
			// This path only forwards to the base class and leaves the native wrappers alone.
			base.Dispose(false);
		}
	}
}
