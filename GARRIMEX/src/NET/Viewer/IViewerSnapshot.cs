namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerSnapshot"]/*' />
	public interface IViewerSnapshot : IDisposable {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerSnapshot"]/Property[@name="Document"]/static' />
		IViewableDocument Document {get;}
	}

}
