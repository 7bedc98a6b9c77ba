/*
 * Declares the base layout provider with its type, a source-page selection, preview creation and a
 * Start call that takes a page index. It also declares a basic provider with background and
 * overlay resets, and a reference-document provider built on that.
 */
using System;
using System.Runtime.InteropServices;
using GARRIMEX.NET.Graphics;
using GARRIMEX.NET.Viewer;

namespace GARRIMEX.NET.Layout
{
    public interface IProvider : IDisposable
    {
	    prov_type Type{get;}
	    src_pages SrcSet{get;}
        string SrcRange{get;}
        uint SrcIndex{get;}
        bool SrcReverse{ [return:MarshalAs(UnmanagedType.U1)] get;}

	    /// <summary>
	    /// The four Src getters above are all written together by this one call.
	    /// </summary>
	    void SetSrcPages(src_pages set,string range,uint ind,[MarshalAs(UnmanagedType.U1)] bool reverse);

        GARRIMEX.NET.Viewer.IViewableDocument GetPreview(IDecoElement pDeco,uint flags);
        uint Start(uint page_ind);
    }

    public interface IBasicProvider : IProvider
    {
        IDecoElement ResetBackground([MarshalAs(UnmanagedType.U1)] bool bCreate,[MarshalAs(UnmanagedType.U1)] bool bClear);
        IDecoElement ResetOverlay([MarshalAs(UnmanagedType.U1)] bool bCreate,[MarshalAs(UnmanagedType.U1)] bool bClear);
    }

    public interface IRefProvider : IBasicProvider
    {
        IBaseDocument GetRefDoc();
        void SetRefDoc(IBaseDocument pDoc);
    }
}
