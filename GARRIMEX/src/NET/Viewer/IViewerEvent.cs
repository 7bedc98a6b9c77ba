namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent"]/*' />
	public interface IViewerEvent {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent"]/Property[@name="Type"]/static' />
		viewer_event Type { get; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent"]/Property[@name="Handled"]/static' />
		bool Handled { [return : MarshalAs(UnmanagedType.U1)] get; [param : MarshalAs(UnmanagedType.U1)] set; }
	}

}
