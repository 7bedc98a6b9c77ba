namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvents"]/*' />
	public interface IViewerEvents {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvents"]/Method[@name="OnEvent"]/static' />
		[return : MarshalAs(UnmanagedType.U1)]
		bool OnEvent(IViewerEvent pEvent) ;
	}

}
