/*
 * Routes each incoming viewer event to one of this class's public .NET events. RaiseViewerEvents
 * reads the event's Type, casts the object to the matching event interface and invokes the event
 * whose delegate takes that interface. PDF events are split again by PDFType: the annotation kinds
 * go to OnPDFAnnotEvent and every other kind goes to OnPDFEvent. Tool activity goes either to the
 * single OnTool event or, when SplitTools is true, to a per-tool event chosen by the tool state's
 * ToolMode. The only state is the SplitTools flag, which is read again for each tool event, so a
 * change applies to the next event dispatched.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace GARRIMEX.NET
{
	/// <summary>
	/// Implements IRaiseViewerEvents by turning one generic callback into typed, per-kind events.
	/// Each raise_ method gives a derived class the same null-checked call that RaiseViewerEvents
	/// makes inline for one event.
	/// </summary>
	public class PDFXpansionControlEvents : IRaiseViewerEvents, IDisposable
	{
		/// <summary>
		/// Leaves tool events unsplit, so OnTool receives all tool activity until SplitTools is set
		/// to true.
		/// </summary>
		public PDFXpansionControlEvents()
		{
			// Sets the same value a bool field would get by default; the assignment keeps the
			// starting mode stated in the constructor.
			m_bSplitTools = false;
		}
		
		/// <summary>
		/// The body is empty, so its only caller, Dispose(true), has no effect here beyond what the
		/// runtime calls do.
		/// </summary>
		private void InitEventFilter()
		{
		}
		
		/// <summary>
		/// Chooses how the viewer_event_tool_activity case dispatches. When false, subscribers of
		/// OnTool get every tool event. When true, only the per-tool events (OnToolTracker through
		/// OnToolShape) are raised, and OnTool gets nothing.
		/// </summary>
		public bool SplitTools
		{
			// U1 marshals the bool as a single byte when it crosses to native or COM code, instead
			// of the default four-byte Win32 BOOL.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bSplitTools;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_bSplitTools = value;
			}
		}
		
		/// <summary>
		/// Raised for viewer_event_attach_doc with the event cast to IViewerEvent_Doc; OnDetachDoc
		/// below receives the same interface for detach.
		/// </summary>
		public event Viewer.EAttachDoc  OnAttachDoc;
        /// <summary>
        /// SpecialName sets the metadata specialname flag that the CLI uses for event accessors
        /// named like raise_; C# does not link this method to the event, so it is only called
        /// explicitly.
        /// </summary>
        [SpecialName]
		protected void raise_OnAttachDoc(Viewer.IViewerEvent_Doc value0)
		{
			// Copies the delegate to a local first, so a handler removed by another thread between
			// the null test and the call cannot leave a null reference to invoke.
			Viewer.EAttachDoc onAttachDoc = this.OnAttachDoc;
			if (onAttachDoc != null)
			{
				// A multicast delegate calls its handlers in subscription order; if one throws,
				// the later handlers are skipped and the exception reaches the caller.
				onAttachDoc(value0);
			}
		}
		public event Viewer.EDetachDoc  OnDetachDoc;
        [SpecialName]
		protected void raise_OnDetachDoc(Viewer.IViewerEvent_Doc value0)
		{
			Viewer.EDetachDoc onDetachDoc = this.OnDetachDoc;
			if (onDetachDoc != null)
			{
				onDetachDoc(value0);
			}
		}
		public event Viewer.EDocActivity  OnDocActivity;
        [SpecialName]
		protected void raise_OnDocActivity(Viewer.IViewerEvent_DocActivity value0)
		{
			Viewer.EDocActivity onDocActivity = this.OnDocActivity;
			if (onDocActivity != null)
			{
				onDocActivity(value0);
			}
		}
		/// <summary>
		/// OnInvalidate, OnChangedLayout, OnScrolledCanvas, OnChangedConfig, OnChangedMarking and
		/// OnChangedThumbMarking all pass the plain IViewerEvent with no narrower cast.
		/// </summary>
		public event Viewer.EInvalidate  OnInvalidate;
        [SpecialName]
		protected void raise_OnInvalidate(Viewer.IViewerEvent value0)
		{
			Viewer.EInvalidate onInvalidate = this.OnInvalidate;
			if (onInvalidate != null)
			{
				onInvalidate(value0);
			}
		}
		public event Viewer.EChangedActPage  OnChangedActPage;
        [SpecialName]
		protected void raise_OnChangedActPage(Viewer.IViewerEvent_Page value0)
		{
			Viewer.EChangedActPage onChangedActPage = this.OnChangedActPage;
			if (onChangedActPage != null)
			{
				onChangedActPage(value0);
			}
		}
		public event Viewer.EChangedPageVisibility  OnChangedPageVisibility;
        [SpecialName]
		protected void raise_OnChangedPageVisibility(Viewer.IViewerEvent_Page value0)
		{
			Viewer.EChangedPageVisibility onChangedPageVisibility = this.OnChangedPageVisibility;
			if (onChangedPageVisibility != null)
			{
				onChangedPageVisibility(value0);
			}
		}
		public event Viewer.EChangedLayout  OnChangedLayout;
        [SpecialName]
		protected void raise_OnChangedLayout(Viewer.IViewerEvent value0)
		{
			Viewer.EChangedLayout onChangedLayout = this.OnChangedLayout;
			if (onChangedLayout != null)
			{
				onChangedLayout(value0);
			}
		}
		public event Viewer.EScrolledCanvas  OnScrolledCanvas;
        [SpecialName]
		protected void raise_OnScrolledCanvas(Viewer.IViewerEvent value0)
		{
			Viewer.EScrolledCanvas onScrolledCanvas = this.OnScrolledCanvas;
			if (onScrolledCanvas != null)
			{
				onScrolledCanvas(value0);
			}
		}
		public event Viewer.EChangedConfig  OnChangedConfig;
        [SpecialName]
		protected void raise_OnChangedConfig(Viewer.IViewerEvent value0)
		{
			Viewer.EChangedConfig onChangedConfig = this.OnChangedConfig;
			if (onChangedConfig != null)
			{
				onChangedConfig(value0);
			}
		}
		public event Viewer.EChangedMarking  OnChangedMarking;
        [SpecialName]
		protected void raise_OnChangedMarking(Viewer.IViewerEvent value0)
		{
			Viewer.EChangedMarking onChangedMarking = this.OnChangedMarking;
			if (onChangedMarking != null)
			{
				onChangedMarking(value0);
			}
		}
		public event Viewer.EChangedThumbMarking  OnChangedThumbMarking;
        [SpecialName]
		protected void raise_OnChangedThumbMarking(Viewer.IViewerEvent value0)
		{
			Viewer.EChangedThumbMarking onChangedThumbMarking = this.OnChangedThumbMarking;
			if (onChangedThumbMarking != null)
			{
				onChangedThumbMarking(value0);
			}
		}
		/// <summary>
		/// Receives only PDF events whose PDFType is not one of the ten annotation kinds listed in
		/// RaiseViewerEvents.
		/// </summary>
		public event Viewer.EPDFEvent  OnPDFEvent;
        [SpecialName]
		protected void raise_OnPDFEvent(Viewer.IViewerEvent_PDF value0)
		{
			Viewer.EPDFEvent onPDFEvent = this.OnPDFEvent;
			if (onPDFEvent != null)
			{
				onPDFEvent(value0);
			}
		}
		/// <summary>
		/// Receives PDF events with one of the ten annotation PDFType values, cast to
		/// IViewerEvent_PDF_Annot; such an event never also reaches OnPDFEvent.
		/// </summary>
		public event Viewer.EPDFAnnotEvent  OnPDFAnnotEvent;
        [SpecialName]
		protected void raise_OnPDFAnnotEvent(Viewer.IViewerEvent_PDF_Annot value0)
		{
			Viewer.EPDFAnnotEvent onPDFAnnotEvent = this.OnPDFAnnotEvent;
			if (onPDFAnnotEvent != null)
			{
				onPDFAnnotEvent(value0);
			}
		}
		public event Viewer.EXPSLinkEvent  OnXPSLinkEvent;
        [SpecialName]
		protected void raise_OnXPSLinkEvent(Viewer.IViewerEvent_XPS_Link value0)
		{
			Viewer.EXPSLinkEvent onXPSLinkEvent = this.OnXPSLinkEvent;
			if (onXPSLinkEvent != null)
			{
				onXPSLinkEvent(value0);
			}
		}
		public event Viewer.EPopupEvent  OnPopupEvent;
        [SpecialName]
		protected void raise_OnPopupEvent(Viewer.IViewerEvent_PopupActivity value0)
		{
			Viewer.EPopupEvent onPopupEvent = this.OnPopupEvent;
			if (onPopupEvent != null)
			{
				onPopupEvent(value0);
			}
		}
		public event Viewer.ELinkEvent  OnLinkEvent;
        [SpecialName]
		protected void raise_OnLinkEvent(Viewer.IViewerEvent_Link value0)
		{
			Viewer.ELinkEvent onLinkEvent = this.OnLinkEvent;
			if (onLinkEvent != null)
			{
				onLinkEvent(value0);
			}
		}
		public event Viewer.EUndoEvent  OnUndoEvent;
        [SpecialName]
		protected void raise_OnUndoEvent(Viewer.IViewerEvent_Undo value0)
		{
			Viewer.EUndoEvent onUndoEvent = this.OnUndoEvent;
			if (onUndoEvent != null)
			{
				onUndoEvent(value0);
			}
		}
		/// <summary>
		/// OnChangeActPage (viewer_event_set_page) is separate from OnChangedActPage
		/// (viewer_event_changed_act_page), and the two receive different interfaces.
		/// </summary>
		public event Viewer.EChangeActPage  OnChangeActPage;
        [SpecialName]
		protected void raise_OnChangeActPage(Viewer.IViewerEvent_SetActivePage value0)
		{
			Viewer.EChangeActPage onChangeActPage = this.OnChangeActPage;
			if (onChangeActPage != null)
			{
				onChangeActPage(value0);
			}
		}
		public event Viewer.EScrollCanvas  OnScrollCanvas;
        [SpecialName]
		protected void raise_OnScrollCanvas(Viewer.IViewerEvent_ScrollCanvas value0)
		{
			Viewer.EScrollCanvas onScrollCanvas = this.OnScrollCanvas;
			if (onScrollCanvas != null)
			{
				onScrollCanvas(value0);
			}
		}
		public event Viewer.EMouse  OnMouse;
        [SpecialName]
		protected void raise_OnMouse(Viewer.IViewerEvent_MouseActivity value0)
		{
			Viewer.EMouse onMouse = this.OnMouse;
			if (onMouse != null)
			{
				onMouse(value0);
			}
		}
		public event Viewer.EKeyboard  OnKeyboard;
        [SpecialName]
		protected void raise_OnKeyboard(Viewer.IViewerEvent_KeyboardActivity value0)
		{
			Viewer.EKeyboard onKeyboard = this.OnKeyboard;
			if (onKeyboard != null)
			{
				onKeyboard(value0);
			}
		}
		/// <summary>
		/// Raised only while SplitTools is false; it gets the whole tool activity event without any
		/// inspection of the tool mode.
		/// </summary>
		public event Viewer.ETool  OnTool;
        [SpecialName]
		protected void raise_OnTool(Viewer.IViewerEvent_ToolActivity value0)
		{
			Viewer.ETool onTool = this.OnTool;
			if (onTool != null)
			{
				onTool(value0);
			}
		}
		public event Viewer.ETextEditorEvent  OnTextEditorEvent;
        [SpecialName]
		protected void raise_OnTextEditorEvent(Viewer.IViewerEvent_TextEditor value0)
		{
			Viewer.ETextEditorEvent onTextEditorEvent = this.OnTextEditorEvent;
			if (onTextEditorEvent != null)
			{
				onTextEditorEvent(value0);
			}
		}
		public event Viewer.EMediaPlayerEvent  OnMediaPlayerEvent;
        [SpecialName]
		protected void raise_OnMediaPlayerEvent(Viewer.IViewerEvent_MediaPlayer value0)
		{
			Viewer.EMediaPlayerEvent onMediaPlayerEvent = this.OnMediaPlayerEvent;
			if (onMediaPlayerEvent != null)
			{
				onMediaPlayerEvent(value0);
			}
		}
		/// <summary>
		/// This and each per-tool event below are raised only while SplitTools is true. Handlers
		/// receive the activity event and its State cast to the tool-specific interface.
		/// </summary>
		public event Viewer.EToolTracker  OnToolTracker;
        [SpecialName]
		protected void raise_OnToolTracker(Viewer.IViewerEvent_ToolActivity value0, Viewer.IToolTracker value1)
		{
			Viewer.EToolTracker onToolTracker = this.OnToolTracker;
			if (onToolTracker != null)
			{
				onToolTracker(value0, value1);
			}
		}
		public event Viewer.EToolCropper  OnToolCropper;
        [SpecialName]
		protected void raise_OnToolCropper(Viewer.IViewerEvent_ToolActivity value0, Viewer.IToolCropper value1)
		{
			Viewer.EToolCropper onToolCropper = this.OnToolCropper;
			if (onToolCropper != null)
			{
				onToolCropper(value0, value1);
			}
		}
		public event Viewer.EToolRectMark  OnToolRectMark;
        [SpecialName]
		protected void raise_OnToolRectMark(Viewer.IViewerEvent_ToolActivity value0, Viewer.IToolRectMark value1)
		{
			Viewer.EToolRectMark onToolRectMark = this.OnToolRectMark;
			if (onToolRectMark != null)
			{
				onToolRectMark(value0, value1);
			}
		}
		public event Viewer.EToolSelectText  OnToolSelectText;
        [SpecialName]
		protected void raise_OnToolSelectText(Viewer.IViewerEvent_ToolActivity value0, Viewer.IToolTextSelect value1)
		{
			Viewer.EToolSelectText onToolSelectText = this.OnToolSelectText;
			if (onToolSelectText != null)
			{
				onToolSelectText(value0, value1);
			}
		}
		public event Viewer.EToolSnapshot  OnToolSnapshot;
        [SpecialName]
		protected void raise_OnToolSnapshot(Viewer.IViewerEvent_ToolActivity value0, Viewer.IToolSnapshot value1)
		{
			Viewer.EToolSnapshot onToolSnapshot = this.OnToolSnapshot;
			if (onToolSnapshot != null)
			{
				onToolSnapshot(value0, value1);
			}
		}
		public event Viewer.EToolLens  OnToolLens;
        [SpecialName]
		protected void raise_OnToolLens(Viewer.IViewerEvent_ToolActivity value0, Viewer.IToolLens value1)
		{
			Viewer.EToolLens onToolLens = this.OnToolLens;
			if (onToolLens != null)
			{
				onToolLens(value0, value1);
			}
		}
		public event Viewer.EToolTextBox  OnToolTextBox;
        [SpecialName]
		protected void raise_OnToolTextBox(Viewer.IViewerEvent_ToolActivity value0, Viewer.IToolTextBox value1)
		{
			Viewer.EToolTextBox onToolTextBox = this.OnToolTextBox;
			if (onToolTextBox != null)
			{
				onToolTextBox(value0, value1);
			}
		}
		public event Viewer.EToolStylus  OnToolStylus;
        [SpecialName]
		protected void raise_OnToolStylus(Viewer.IViewerEvent_ToolActivity value0, Viewer.IToolStylus value1)
		{
			Viewer.EToolStylus onToolStylus = this.OnToolStylus;
			if (onToolStylus != null)
			{
				onToolStylus(value0, value1);
			}
		}
		public event Viewer.EToolPageContent  OnToolPageContent;
        [SpecialName]
		protected void raise_OnToolPageContent(Viewer.IViewerEvent_ToolActivity value0, Viewer.IToolPageContent value1)
		{
			Viewer.EToolPageContent onToolPageContent = this.OnToolPageContent;
			if (onToolPageContent != null)
			{
				onToolPageContent(value0, value1);
			}
		}
		public event Viewer.EToolAnnot  OnToolAnnot;
        [SpecialName]
		protected void raise_OnToolAnnot(Viewer.IViewerEvent_ToolActivity value0, Viewer.IToolAnnot value1)
		{
			Viewer.EToolAnnot onToolAnnot = this.OnToolAnnot;
			if (onToolAnnot != null)
			{
				onToolAnnot(value0, value1);
			}
		}
		public event Viewer.EToolFreeText  OnToolFreeText;
        [SpecialName]
		protected void raise_OnToolFreeText(Viewer.IViewerEvent_ToolActivity value0, Viewer.IToolFreeText value1)
		{
			Viewer.EToolFreeText onToolFreeText = this.OnToolFreeText;
			if (onToolFreeText != null)
			{
				onToolFreeText(value0, value1);
			}
		}
		public event Viewer.EToolInk  OnToolInk;
        [SpecialName]
		protected void raise_OnToolInk(Viewer.IViewerEvent_ToolActivity value0, Viewer.IToolInk value1)
		{
			Viewer.EToolInk onToolInk = this.OnToolInk;
			if (onToolInk != null)
			{
				onToolInk(value0, value1);
			}
		}
		public event Viewer.EToolEraser  OnToolEraser;
        [SpecialName]
		protected void raise_OnToolEraser(Viewer.IViewerEvent_ToolActivity value0, Viewer.IToolEraser value1)
		{
			Viewer.EToolEraser onToolEraser = this.OnToolEraser;
			if (onToolEraser != null)
			{
				onToolEraser(value0, value1);
			}
		}
		public event Viewer.EToolShape  OnToolShape;
        [SpecialName]
		protected void raise_OnToolShape(Viewer.IViewerEvent_ToolActivity value0, Viewer.IToolShape value1)
		{
			Viewer.EToolShape onToolShape = this.OnToolShape;
			if (onToolShape != null)
			{
				onToolShape(value0, value1);
			}
		}
		
		/// <summary>
		/// Virtual, so a subclass can override the routing. ve must not be null, because ve.Type is
		/// read before anything else. A Type with no case below falls out of the switch and raises
		/// nothing.
		/// </summary>
		public virtual void RaiseViewerEvents(Viewer.IViewerEvent ve)
		{
			// In each case the cast comes before the delegate null test, so an object that does
			// not implement the interface for its Type throws InvalidCastException even when
			// nobody is subscribed.
			switch (ve.Type)
			{
				/* Document Notifications */
				
				case Viewer.viewer_event.viewer_event_attach_doc:
				{
					Viewer.EAttachDoc del = OnAttachDoc;
					// Example: an attach_doc event whose object is not an IViewerEvent_Doc fails
					// here with InvalidCastException; nothing is raised.
					Viewer.IViewerEvent_Doc ed = (Viewer.IViewerEvent_Doc)ve;
					if (del != null) del(ed);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_detach_doc:
				{
					Viewer.EDetachDoc del = OnDetachDoc;
					Viewer.IViewerEvent_Doc ed = (Viewer.IViewerEvent_Doc)ve;
					if (del != null) del(ed);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_doc_activity:
				{
					Viewer.EDocActivity del = OnDocActivity;
					Viewer.IViewerEvent_DocActivity eda = (Viewer.IViewerEvent_DocActivity)ve;
					if (del != null) del(eda);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_invalidate:
				{
					Viewer.EInvalidate del = OnInvalidate;
					// ve already has the static type IViewerEvent, so this cast cannot fail; the
					// plain-event cases below work the same way.
					Viewer.IViewerEvent evi = (Viewer.IViewerEvent)ve;
					if (del != null) del(evi);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_changed_act_page:
				{
					Viewer.EChangedActPage del = OnChangedActPage;
					Viewer.IViewerEvent_Page evp = (Viewer.IViewerEvent_Page)ve;
					if (del != null) del(evp);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_changed_page_visibility:
				{
					Viewer.EChangedPageVisibility del = OnChangedPageVisibility;
					Viewer.IViewerEvent_Page evp = (Viewer.IViewerEvent_Page)ve;
					if (del != null) del(evp);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_changed_layout:
				{
					Viewer.EChangedLayout del = OnChangedLayout;
					Viewer.IViewerEvent evi = (Viewer.IViewerEvent)ve;
					if (del != null) del(evi);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_scrolled_canvas:
				{
					Viewer.EScrolledCanvas del = OnScrolledCanvas;
					Viewer.IViewerEvent evi = (Viewer.IViewerEvent)ve;
					if (del != null) del(evi);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_changed_config:
				{
					Viewer.EChangedConfig del = OnChangedConfig;
					Viewer.IViewerEvent evi = (Viewer.IViewerEvent)ve;
					if (del != null) del(evi);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_changed_marking:
				{
					Viewer.EChangedMarking del = OnChangedMarking;
					Viewer.IViewerEvent evi = (Viewer.IViewerEvent)ve;
					if (del != null) del(evi);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_changed_thumb_marking:
				{
					Viewer.EChangedThumbMarking del = OnChangedThumbMarking;
					Viewer.IViewerEvent evi = (Viewer.IViewerEvent)ve;
					if (del != null) del(evi);
					
				}
				break;
				
				
				/* PDF Notifications */
				
				case Viewer.viewer_event.viewer_event_PDF_event:
					// Only in this case does a second switch pick the event: the PDF sub-type
					// decides between the annotation event and the general PDF event.
					switch (((Viewer.IViewerEvent_PDF)ve).PDFType)
					{
						// Example: PDFType pdf_event_annot_mouse_down matches this group, so only
						// OnPDFAnnotEvent fires. Any other PDFType goes to default, and only
						// OnPDFEvent fires.
						case PDF.pdf_event.pdf_event_annot_lost_focus:
						case PDF.pdf_event.pdf_event_annot_get_focus:
						case PDF.pdf_event.pdf_event_annot_mouse_enter:
						case PDF.pdf_event.pdf_event_annot_mouse_exit:
						case PDF.pdf_event.pdf_event_annot_mouse_down:
						case PDF.pdf_event.pdf_event_annot_mouse_up:
						case PDF.pdf_event.pdf_event_annot_show_page:
						case PDF.pdf_event.pdf_event_annot_open_page:
						case PDF.pdf_event.pdf_event_annot_close_page:
						case PDF.pdf_event.pdf_event_annot_hide_page:
						{
							Viewer.EPDFAnnotEvent del = OnPDFAnnotEvent;
							// This cast needs the object to implement IViewerEvent_PDF_Annot
							// whenever PDFType names an annotation kind; otherwise it throws.
							Viewer.IViewerEvent_PDF_Annot epa = (Viewer.IViewerEvent_PDF_Annot)ve;
							if (del != null) del(epa);
							break;
						}
						// Catches every PDFType outside the annotation list, including values
						// added later, so each PDF event still reaches one handler.
						default:
						{
							Viewer.EPDFEvent del = OnPDFEvent;
							Viewer.IViewerEvent_PDF ep = (Viewer.IViewerEvent_PDF)ve;
							if (del != null) del(ep);
							break;
						}
					}
				// The inner breaks leave only the PDFType switch; this break ends the outer
				// viewer_event_PDF_event case.
				break;
				
				case Viewer.viewer_event.viewer_event_XPS_link_event:
				{
					Viewer.EXPSLinkEvent del = OnXPSLinkEvent;
					Viewer.IViewerEvent_XPS_Link ex = (Viewer.IViewerEvent_XPS_Link)ve;
					if (del != null) del(ex);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_popup_activity:
				{
					Viewer.EPopupEvent del = OnPopupEvent;
					Viewer.IViewerEvent_PopupActivity epa = (Viewer.IViewerEvent_PopupActivity)ve;
					if (del != null) del(epa);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_link_activity:
				{
					Viewer.ELinkEvent del = OnLinkEvent;
					Viewer.IViewerEvent_Link eli = (Viewer.IViewerEvent_Link)ve;
					if (del != null) del(eli);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_undo_redo:
				{
					Viewer.EUndoEvent del = OnUndoEvent;
					Viewer.IViewerEvent_Undo evun = (Viewer.IViewerEvent_Undo)ve;
					if (del != null) del(evun);
					
				}
				break;
				
				
				/* Common Events */
				
				
				case Viewer.viewer_event.viewer_event_set_page:
				{
					Viewer.EChangeActPage del = OnChangeActPage;
					Viewer.IViewerEvent_SetActivePage spa = (Viewer.IViewerEvent_SetActivePage)ve;
					if (del != null) del(spa);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_scroll_canvas:
				{
					Viewer.EScrollCanvas del = OnScrollCanvas;
					Viewer.IViewerEvent_ScrollCanvas es = (Viewer.IViewerEvent_ScrollCanvas)ve;
					if (del != null) del(es);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_mouse_activity:
				{
					Viewer.EMouse del = OnMouse;
					Viewer.IViewerEvent_MouseActivity ema = (Viewer.IViewerEvent_MouseActivity)ve;
					if (del != null) del(ema);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_keyboard_activity:
				{
					Viewer.EKeyboard del = OnKeyboard;
					Viewer.IViewerEvent_KeyboardActivity eka = (Viewer.IViewerEvent_KeyboardActivity)ve;
					if (del != null) del(eka);
					
				}
				break;
				
				case Viewer.viewer_event.viewer_event_tool_activity:
					// Read on each tool event with no lock, so a SplitTools change made by another
					// thread applies from whichever event next reads it.
					if (m_bSplitTools)
					{
						Viewer.IViewerEvent_ToolActivity eta = (Viewer.IViewerEvent_ToolActivity)ve;
						// The State is read once, and the same object is both switched on by
						// ToolMode and cast to the per-tool interface, so the mode and the cast
						// always refer to one state.
						Viewer.IToolState ts = eta.State;
						// A ToolMode with no case here raises nothing: in split mode OnTool is not
						// a fallback, so such tool activity reaches no handler.
						switch (ts.ToolMode)
						{
							
							case Viewer.tool_mode.tool_mode_tracker:
							{
								Viewer.EToolTracker del = OnToolTracker;
								// The cast depends on the state object for tool_mode_tracker
								// implementing IToolTracker; a mismatch throws
								// InvalidCastException before the subscriber check.
								Viewer.IToolTracker t = (Viewer.IToolTracker)ts;
								// Handlers get both arguments, so they can read the activity event
								// and the typed state without casting it again.
								if (del != null) del(eta, t);
								
							}
							break;
							
							case Viewer.tool_mode.tool_mode_cropper:
							{
								Viewer.EToolCropper del = OnToolCropper;
								Viewer.IToolCropper t = (Viewer.IToolCropper)ts;
								if (del != null) del(eta, t);
								
							}
							break;
							
							case Viewer.tool_mode.tool_mode_mark_rect:
							{
								Viewer.EToolRectMark del = OnToolRectMark;
								Viewer.IToolRectMark t = (Viewer.IToolRectMark)ts;
								if (del != null) del(eta, t);
								
							}
							break;
							
							case Viewer.tool_mode.tool_mode_select_text:
							{
								Viewer.EToolSelectText del = OnToolSelectText;
								Viewer.IToolTextSelect t = (Viewer.IToolTextSelect)ts;
								if (del != null) del(eta, t);
								
							}
							break;
							
							case Viewer.tool_mode.tool_mode_snapshot:
							{
								Viewer.EToolSnapshot del = OnToolSnapshot;
								Viewer.IToolSnapshot t = (Viewer.IToolSnapshot)ts;
								if (del != null) del(eta, t);
								
							}
							break;
							
							case Viewer.tool_mode.tool_mode_lens:
							{
								Viewer.EToolLens del = OnToolLens;
								Viewer.IToolLens t = (Viewer.IToolLens)ts;
								if (del != null) del(eta, t);
								
							}
							break;
							
							case Viewer.tool_mode.tool_mode_textbox:
							{
								Viewer.EToolTextBox del = OnToolTextBox;
								Viewer.IToolTextBox t = (Viewer.IToolTextBox)ts;
								if (del != null) del(eta, t);
								
							}
							break;
							
							case Viewer.tool_mode.tool_mode_stylus:
							{
								Viewer.EToolStylus del = OnToolStylus;
								Viewer.IToolStylus t = (Viewer.IToolStylus)ts;
								if (del != null) del(eta, t);
								
							}
							break;
							
							case Viewer.tool_mode.tool_mode_pagecontent:
							{
								Viewer.EToolPageContent del = OnToolPageContent;
								Viewer.IToolPageContent t = (Viewer.IToolPageContent)ts;
								if (del != null) del(eta, t);
								
							}
							break;
							
							// tool_mode_annot covers annotation tool activity through OnToolAnnot;
							// the freetext, ink, eraser and shape modes below each have their own
							// event.
							case Viewer.tool_mode.tool_mode_annot:
							{
								Viewer.EToolAnnot del = OnToolAnnot;
								Viewer.IToolAnnot t = (Viewer.IToolAnnot)ts;
								if (del != null) del(eta, t);
								
							}
							break;
							
							case Viewer.tool_mode.tool_mode_freetext:
							{
								Viewer.EToolFreeText del = OnToolFreeText;
								Viewer.IToolFreeText t = (Viewer.IToolFreeText)ts;
								if (del != null) del(eta, t);
								
							}
							break;
							
							case Viewer.tool_mode.tool_mode_ink:
							{
								Viewer.EToolInk del = OnToolInk;
								Viewer.IToolInk t = (Viewer.IToolInk)ts;
								if (del != null) del(eta, t);
								
							}
							break;
							
							case Viewer.tool_mode.tool_mode_eraser:
							{
								Viewer.EToolEraser del = OnToolEraser;
								Viewer.IToolEraser t = (Viewer.IToolEraser)ts;
								if (del != null) del(eta, t);
								
							}
							break;
							
							case Viewer.tool_mode.tool_mode_shape:
							{
								Viewer.EToolShape del = OnToolShape;
								Viewer.IToolShape t = (Viewer.IToolShape)ts;
								if (del != null) del(eta, t);
								
							}
							break;
						}
					}
					else
					{
						// Unsplit mode: every tool activity, whatever its ToolMode, goes to this
						// one event, and the State is left for the handler to read.
						Viewer.ETool del = OnTool;
						Viewer.IViewerEvent_ToolActivity eta = (Viewer.IViewerEvent_ToolActivity)ve;
						if (del != null) del(eta);
					}
				break;
				
				case Viewer.viewer_event.viewer_event_editor_event:
				{
					Viewer.ETextEditorEvent del = OnTextEditorEvent;
					Viewer.IViewerEvent_TextEditor ete = (Viewer.IViewerEvent_TextEditor)ve;
					if (del != null) del(ete);
					// Here break sits inside the braces instead of after them; the effect is the
					// same and the switch ends after the handler runs.
					break;
					
				}
				
				case Viewer.viewer_event.viewer_event_media_event:
				{
					// Media player events pass through as IViewerEvent_MediaPlayer with no
					// sub-type routing.
					Viewer.EMediaPlayerEvent del = OnMediaPlayerEvent;
					Viewer.IViewerEvent_MediaPlayer eom = (Viewer.IViewerEvent_MediaPlayer)ve;
					if (del != null) del(eom);
					
				}
				break;
				
			}	
			
		}
		
		/// <summary>
		/// Standard dispose pattern: true means the call came from Dispose(). This class declares
		/// no finalizer, and the false path does nothing.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Runs only for an explicit Dispose; event subscriptions are not cleared here, so
				// handlers stay attached after disposal.
				InitEventFilter();
			}
		}
		
		public void Dispose()
		{
			// Calls the virtual overload, so a subclass that overrides Dispose(bool) has its
			// cleanup run through this entry point.
			Dispose(true);
			// Tells the runtime not to run a finalizer for this object, which matters only if a
			// subclass declares one.
			GC.SuppressFinalize(this);
			// Keeps this object reachable until this point, so the runtime cannot treat it as
			// collectable while Dispose is still running.
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Backing field for SplitTools, read by RaiseViewerEvents on each tool activity event and
		/// set only through the property or the constructor.
		/// </summary>
		private bool m_bSplitTools;
		
		
	}
}
