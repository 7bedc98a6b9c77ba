/*
 * Declares a layout page and its placeholders. A page has a width, a height, an indexed list of
 * placeholders, a background, an overlay and decoration layers. It can build a view matrix, start
 * drawing or printing into an IDrawingContext, or copy itself to a bitmap. A placeholder holds a
 * reference page index, a rectangle and a matrix. It has its own layer, background, overlay and
 * decoration layers.
 */
using System.Linq;
using System.Runtime.InteropServices;

using GARRIMEX.NET.Graphics;
using GARRIMEX.NET.Viewer;

namespace GARRIMEX.NET.Layout
{
    public interface IPlaceholder
    {
	    [return:MarshalAs(UnmanagedType.U1)] bool GetAttachedPage();
	    uint GetRefPage();					                
	    void SetRefPage(uint ind);				                
	    void GetRectArea(ref System.Drawing.RectangleF box);	
            void SetRectArea(System.Drawing.RectangleF box);		
            void GetMatrix(ref sx_matrix m);			
                    void SetMatrix(sx_matrix m);			
	    ILayer GetLayer();	
                    void SetLayer(ILayer pLayer);			
	    IDecoElement GetBackground();				
	    void SetBackground(IDecoElement pRC);			
	    IDecoElement GetOverlay();					
	    void SetOverlay(IDecoElement pRC);			
	    ILayer GetDecoLayer([MarshalAs(UnmanagedType.U1)] bool overlay);			
	    void SetDecoLayer(ILayer pLayer,[MarshalAs(UnmanagedType.U1)] bool overlay);	
    }

    public interface IPage
    {
	    double Width { get; set;}
        double Height { get; set;}
	    uint GetCount();
	    IPlaceholder GetItem(uint ind);	
	    IPlaceholder AddItem();			
	    IPlaceholder AddAttachment(IBaseDocument pDoc,uint PageInd);		
	    void MoveItem(uint from,uint to);		
	    void RemoveItem(uint ind);			
	    IDecoElement GetBackground();								            
	    void SetBackground(IDecoElement pRC);						            
	    IDecoElement GetOverlay();									            
	    void SetOverlay(IDecoElement pRC);							            
	    ILayer GetDecoLayer([MarshalAs(UnmanagedType.U1)] bool overlay);			
	    void SetDecoLayer(ILayer pLayer,[MarshalAs(UnmanagedType.U1)] bool overlay);	

	    /// <summary>
	    /// CalcMatrix writes its result into the ref matrix. That sx_matrix can then be passed by
	    /// value as the transform to StartDraw, StartPrint or CopyToBitmap.
	    /// </summary>
	    void CalcMatrix(ref sx_matrix m,double dZoom,sx_rotation_angle angle, double dx, double dy, uint uDPI);
        [return:MarshalAs(UnmanagedType.U1)] bool StartDraw(GARRIMEX.NET.Graphics.IDrawingContext ctx, sx_matrix transform, uint flags, uint annots);
        [return:MarshalAs(UnmanagedType.U1)] bool StartPrint(GARRIMEX.NET.Graphics.IDrawingContext ctx, sx_matrix transform, uint flags, uint annots);

        /// <summary>
        /// Unlike the draw calls, this takes no drawing context and returns an IBitmapData, which
        /// is IDisposable.
        /// </summary>
        GARRIMEX.NET.Graphics.IBitmapData CopyToBitmap(sx_color_i_rgba backColor,sx_matrix transform,uint flags,uint annots);

        GARRIMEX.NET.Viewer.IViewableDocument GetDecoPreview(IDecoElement pDeco,uint ph);
    }
}
