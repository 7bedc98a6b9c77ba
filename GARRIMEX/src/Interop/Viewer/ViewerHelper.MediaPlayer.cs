/*
 * Holds a native IMediaPlayer pointer from the constructor for the managed IMediaPlayer interface,
 * with no disposal logic.
 */
namespace GARRIMEX.Interop.Viewer
{
    internal class CMediaPlayer : GARRIMEX.NET.Viewer.IMediaPlayer
    {
        internal unsafe GARRIMEX.Viewer.IMediaPlayer* m_pNObj;

        internal unsafe CMediaPlayer(GARRIMEX.Viewer.IMediaPlayer* pNObj)
        {
            this.m_pNObj = pNObj;
        }
    }
}
