namespace GARRIMEX.NET.Viewer{
	using System;
	using System.Drawing;
	using GARRIMEX.NET.Graphics;
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.XHTML;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextBox"]/*' />
	public interface IToolTextBox : IToolState {
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextBox"]/Property[@name="TrackerStyle"]/static' />
		ITrackerStyle TrackerStyle {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextBox"]/Property[@name="AllowNew"]/static' />
		bool AllowNew {[return : MarshalAs(UnmanagedType.U1)] get; [param : MarshalAs(UnmanagedType.U1)] set;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextBox"]/Property[@name="AllowEditText"]/static' />
		bool AllowEditText {[return : MarshalAs(UnmanagedType.U1)] get; [param : MarshalAs(UnmanagedType.U1)] set;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextBox"]/Property[@name="Wrap"]/static' />
		bool Wrap {[return : MarshalAs(UnmanagedType.U1)] get; [param : MarshalAs(UnmanagedType.U1)] set;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextBox"]/Property[@name="TextBox"]/static' />
		ITextBox TextBox {get; set;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextBox"]/Property[@name="TextEditor"]/static' />
		IRichTextEditor TextEditor {get; }

		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextBox"]/Method[@name="GetPageArea"]/static' />
		void GetPageArea(ref RectangleF rect);
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextBox"]/Method[@name="SetPageArea"]/static' />
		void SetPageArea(RectangleF rect) ;
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextBox"]/Method[@name="Invalidate"]/static' />
		void Invalidate();
	}

}
