/*
 * Declares a tree of titled layers and the disposable decoration element that holds rich content
 * objects. The element creates paths, pens, brushes, dash styles, color stops, fonts, text styles
 * and rich content. It imports content from a PDF composite image and reports its bounding boxes.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.Layout
{
    public interface ILayer
    {
        string Title{get;set;}
	    /// <summary>
	    /// Visible is a read-write property, while GetVisibility is a separate method; both marshal
	    /// the bool as one byte.
	    /// </summary>
	    bool Visible { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }
        [return:MarshalAs(UnmanagedType.U1)] bool GetVisibility();
        ILayer Parent();
	    ILayer FirstChild();
	    ILayer NextChild(ILayer pItem);
	    ILayer FindChild(string sTitle);
	    ILayer AddChild(string sTitle);
	    void RemoveChild(ILayer pItem);
	    void RemoveAllChilds();
    }
    
    public interface IDecoElement : IDisposable
    {
        Content.IRichCollection Objects{get;}
        bool Dynamic{ [return:MarshalAs(UnmanagedType.U1)] get;}
        bool Modified{ [return:MarshalAs(UnmanagedType.U1)] get;}
        void GetBBox(ref RectangleF rc);
        /// <summary>
        /// GetAbsBBox returns a bool result, while GetBBox only fills the rectangle.
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)] bool GetAbsBBox(ref RectangleF rc);

	    Content.IPath CreatePath();
	    Content.IPen CreatePen(double width);
	    Content.IBrush CreateBrush(Content.brush_type type);
	    Content.ISolidBrush CreateSolidBrush(sx_color color);
	    Content.IDashStyle CreateDashStyle();
	    Content.IColorStops CreateColorStops();
	    Content.IFont CreateFontW(string family,uint weight,[MarshalAs(UnmanagedType.U1)] bool italic,uint stretch);
        Content.ITextStyle CreateTextStyle();
	    Content.IRichContent CreateRichContent();

        Content.IRichContent ImportPDFContent(PDF.ICompositeImage pImage);

	    [return:MarshalAs(UnmanagedType.U1)] bool TransformBBox(double w,double h,double hoffset,double voffset);
    }
}
