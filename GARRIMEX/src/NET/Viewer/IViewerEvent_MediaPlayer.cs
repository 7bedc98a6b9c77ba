namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_MediaPlayer"]/*' />
	public interface IViewerEvent_MediaPlayer : IViewerCancelableEvent {
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_MediaPlayer"]/Property[@name="Activity"]/static' />
		player_activity Activity {get;}
		
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerEvent_MediaPlayer"]/Property[@name="Player"]/static' />
		IMediaPlayer Player {get;}
	}

}
