using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.Viewer {
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_PDF_Annot"]/*' />
	public interface IViewerEvent_PDF_Annot : IViewerEvent_PDF {
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_PDF_Annot"]/Property[@name="Annot"]/static' />
		IAnnot Annot {get;}
	}
	
}
