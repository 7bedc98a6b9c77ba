namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_SetActivePage"]/*' />
	public interface IViewerEvent_SetActivePage : IViewerCancelableEvent {
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_SetActivePage"]/Property[@name="Page"]/static' />
		uint Page {get;}
	}

}
