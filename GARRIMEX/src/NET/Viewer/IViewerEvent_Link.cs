namespace GARRIMEX.NET.Viewer{
	using System;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_Link"]/*' />
	public interface IViewerEvent_Link : IViewerEvent {
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_Link"]/Property[@name="Activity"]/static' />
		hotspot_flags Activity {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_Link"]/Property[@name="Link"]/static' />
		ILinkItem Link {get;}
	}

}
