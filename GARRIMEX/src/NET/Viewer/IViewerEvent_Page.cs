namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_Page"]/*' />
	public interface IViewerEvent_Page : IViewerEvent {
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_Page"]/Property[@name="Lose"]/static' />
		uint Lose {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_Page"]/Property[@name="Gain"]/static' />
		uint Gain {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_Page"]/Property[@name="Terminal"]/static' />
		bool Terminal {[return : MarshalAs(UnmanagedType.U1)] get;}
	}

}
