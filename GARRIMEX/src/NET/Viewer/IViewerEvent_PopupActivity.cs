using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.Viewer {
	using System;
	using System.Drawing;
	using GARRIMEX.NET.Graphics;
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.XHTML;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_PopupActivity"]/*' />
	public interface IViewerEvent_PopupActivity : IViewerEvent {
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_PopupActivity"]/Property[@name="Activity"]/static' />
		popup_activity Activity {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_PopupActivity"]/Property[@name="Visible"]/static' />
		bool Visible {[return : MarshalAs(UnmanagedType.U1)] get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_PopupActivity"]/Property[@name="Active"]/static' />
		bool Active {[return : MarshalAs(UnmanagedType.U1)] get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_PopupActivity"]/Property[@name="Popup"]/static' />
		IPopup Popup {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_PopupActivity"]/Property[@name="DynPopup"]/static' />
		IDynPopup DynPopup {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_PopupActivity"]/Property[@name="TextEditor"]/static' />
		IRichTextEditor TextEditor {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_PopupActivity"]/Method[@name="GetViewportRect"]/static' />
		void GetViewportRect(ref RectangleF rect) ;
	}
	
}
