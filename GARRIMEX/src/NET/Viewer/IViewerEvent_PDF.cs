namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using GARRIMEX.NET.PDF;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_PDF"]/*' />
	public interface IViewerEvent_PDF : IViewerEvent {
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_PDF"]/Property[@name="Doc"]/static' />
		IDocument Doc {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_PDF"]/Property[@name="PDFType"]/static' />
		pdf_event PDFType {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_PDF"]/Property[@name="PDFEvent"]/static' />
		IPDFEvent PDFEvent {get;}
	}

}
