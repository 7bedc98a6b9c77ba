namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_MouseActivity"]/*' />
	public interface IViewerEvent_MouseActivity : IViewerCancelableEvent {
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_MouseActivity"]/Property[@name="Activity"]/static' />
		mouse_flags Activity {get;}
		// x position
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_MouseActivity"]/Property[@name="X"]/static' />
		uint X {get;}
		// y position
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_MouseActivity"]/Property[@name="Y"]/static' />
		uint Y {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_MouseActivity"]/Property[@name="Delta"]/static' />
		int  Delta {get;}
		// Set if control pressed
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_MouseActivity"]/Property[@name="Ctrl"]/static' />
		bool Ctrl {[return : MarshalAs(UnmanagedType.U1)] get;}
		// Set if shift pressed
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_MouseActivity"]/Property[@name="Shft"]/static' />
		bool Shft {[return : MarshalAs(UnmanagedType.U1)] get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_MouseActivity"]/Property[@name="Keys"]/static' />
		uint Keys {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_MouseActivity"]/Property[@name="Input"]/static' />
		uint Input {get;}
	}

}
