namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_KeyboardActivity"]/*' />
	public interface IViewerEvent_KeyboardActivity : IViewerCancelableEvent {
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_KeyboardActivity"]/Property[@name="Key"]/static' />
		byte Key {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_KeyboardActivity"]/Property[@name="Pressed"]/static' />
		bool Pressed {[return : MarshalAs(UnmanagedType.U1)] get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_KeyboardActivity"]/Property[@name="RepeatCount"]/static' />
		uint RepeatCount {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_KeyboardActivity"]/Property[@name="Shft"]/static' />
		bool Shft {[return : MarshalAs(UnmanagedType.U1)] get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_KeyboardActivity"]/Property[@name="Ctrl"]/static' />
		bool Ctrl {[return : MarshalAs(UnmanagedType.U1)] get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_KeyboardActivity"]/Property[@name="Alt"]/static' />
		bool Alt {[return : MarshalAs(UnmanagedType.U1)] get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_KeyboardActivity"]/Property[@name="RightCtrl"]/static' />
		bool RightCtrl {[return : MarshalAs(UnmanagedType.U1)] get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_KeyboardActivity"]/Property[@name="RightAlt"]/static' />
		bool RightAlt {[return : MarshalAs(UnmanagedType.U1)] get;}
	}

}
