namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_DocActivity"]/*' />
	public interface IViewerEvent_DocActivity : IViewerEvent_Doc {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_DocActivity"]/Property[@name="DocEvent"]/static' />
		IDocEvent DocEvent {get;}
	}

}
