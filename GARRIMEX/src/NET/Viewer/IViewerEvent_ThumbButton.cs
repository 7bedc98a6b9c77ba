namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_ThumbButton"]/*' />
	public interface IViewerEvent_ThumbButton : IViewerEvent {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_ThumbButton"]/Property[@name="Thumb"]/static' />
		uint Thumb { get; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_ThumbButton"]/Property[@name="Button"]/static' />
		uint Button { get; }
	}
	
}
