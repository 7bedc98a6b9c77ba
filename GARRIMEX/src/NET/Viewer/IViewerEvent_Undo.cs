namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_Undo"]/*' />
	public interface IViewerEvent_Undo : IViewerEvent {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_Undo"]/Property[@name="Activity"]/static' />
		undo_activity Activity {get;}
	}

}
