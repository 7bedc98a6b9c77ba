namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using GARRIMEX.NET.PDF;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_PDF_Page"]/*' />
	public interface IViewerEvent_PDF_Page : IViewerEvent_PDF {
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_PDF_Page"]/Property[@name="Page"]/static' />
		uint Page {get;}
	}

}
