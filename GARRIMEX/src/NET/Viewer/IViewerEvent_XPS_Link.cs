using GARRIMEX.NET.XPS;

namespace GARRIMEX.NET.Viewer {
	using System;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_XPS_Link"]/*' />
	public interface IViewerEvent_XPS_Link : IViewerEvent {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_XPS_Link"]/Property[@name="Activity"]/static' />
		hotspot_flags Activity {get;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_XPS_Link"]/Property[@name="Link"]/static' />
		ILink Link {get;}
	}
	
}
