/*
 * Declares a disposable, titled package that is opened from and saved to a sequential stream. It
 * holds a provider, a layout and a source document, each loaded or uploaded by a paired call.
 */
using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.Layout
{
    public interface IPackage : IDisposable
    {
        string Title { get; set; }
        void OpenStream(ISequentialStream pStream);
        void SaveAsStream(ISequentialStream pStream);

	    prov_type Provider{get;}
	    IProvider LoadProvider();
	    void UploadProvider(IProvider pProv);

	    bool Layout{ [return:MarshalAs(UnmanagedType.U1)] get;}
	    void LoadLayout();
	    void UploadLayout();

	    bool Source{ [return:MarshalAs(UnmanagedType.U1)] get;}
	    IBaseDocument LoadSource();
	    void UploadSource();
    }
}
