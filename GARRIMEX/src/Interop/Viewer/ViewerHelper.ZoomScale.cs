/*
 * Holds a native IZoomScale pointer from the constructor for the managed IZoomScale interface,
 * without disposal logic.
 */
namespace GARRIMEX.Interop.Viewer
{
    internal class CZoomScale : GARRIMEX.NET.Viewer.IZoomScale
    {
        internal unsafe GARRIMEX.Viewer.IZoomScale* m_pNObj;

        internal unsafe CZoomScale(GARRIMEX.Viewer.IZoomScale* pNObj)
        {
            this.m_pNObj = pNObj;
        }
    }
}
