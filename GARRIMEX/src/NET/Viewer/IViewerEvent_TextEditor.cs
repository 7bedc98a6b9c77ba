namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using GARRIMEX.NET.XHTML;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_TextEditor"]/*' />
	public interface IViewerEvent_TextEditor : IViewerCancelableEvent {
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_TextEditor"]/Property[@name="Activity"]/static' />
		viewer_text_editor Activity {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_TextEditor"]/Property[@name="TextEditor"]/static' />
		IRichTextEditor TextEditor {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_TextEditor"]/Property[@name="NewText"]/static' />
		string NewText {get;}
	}

}
