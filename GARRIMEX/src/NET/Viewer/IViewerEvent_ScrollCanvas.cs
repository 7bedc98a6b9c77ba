namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_ScrollCanvas"]/*' />
	public interface IViewerEvent_ScrollCanvas : IViewerCancelableEvent {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_ScrollCanvas"]/Property[@name="VerticalOffset"]/static' />
		uint VerticalOffset {get;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_ScrollCanvas"]/Property[@name="HorizontalOffset"]/static' />
		uint HorizontalOffset {get;}
	}

}
