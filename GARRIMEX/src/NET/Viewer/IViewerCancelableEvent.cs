namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCancelableEvent"]/*' />
	public interface IViewerCancelableEvent : IViewerEvent {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCancelableEvent"]/Property[@name="Canceled"]/static' />
		bool Canceled { [return : MarshalAs(UnmanagedType.U1)] get; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCancelableEvent"]/Method[@name="Cancel"]/static' />
		void Cancel();
	}

}
