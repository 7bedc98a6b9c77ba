namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_ToolActivity"]/*' />
	public interface IViewerEvent_ToolActivity : IViewerCancelableEvent {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_ToolActivity"]/Property[@name="State"]/static' />
		IToolState State {get;}
	}

}
