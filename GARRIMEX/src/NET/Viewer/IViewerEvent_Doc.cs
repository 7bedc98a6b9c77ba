namespace GARRIMEX.NET.Viewer{
	using System;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_Doc"]/*' />
	public interface IViewerEvent_Doc : IViewerEvent {
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_Doc"]/Property[@name="Doc"]/static' />
		IBaseDocument Doc {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_Doc"]/Property[@name="VDoc"]/static' />
		IViewableDocument VDoc {get;}
	}
	
}
