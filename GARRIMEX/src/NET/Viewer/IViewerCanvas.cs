namespace GARRIMEX.NET.Viewer{
	using System;
	using System.Drawing;
	using GARRIMEX.NET.Graphics;
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.PDF;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/*' />
	public interface IViewerCanvas {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="Width"]/static' />
		uint Width {get;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="Height"]/static' />
		uint Height {get;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="VerticalOffset"]/static' />
		uint VerticalOffset {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="HorizontalOffset"]/static' />
		uint HorizontalOffset {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="SeparateCover"]/static' />
		bool SeparateCover {[return : MarshalAs(UnmanagedType.U1)] get; [param : MarshalAs(UnmanagedType.U1)] set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="Rotation"]/static' />
		sx_rotation_angle Rotation {get; set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="Zoom"]/static' />
		double Zoom {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="SnapZoom"]/static' />
		[return : MarshalAs(UnmanagedType.U1)]
		bool SnapZoom([MarshalAs(UnmanagedType.U1)]bool bDecrease) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="Fit"]/static' />
		viewer_fit Fit {get; set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="VerticalLayout"]/static' />
		bool VerticalLayout {[return : MarshalAs(UnmanagedType.U1)] get; [param : MarshalAs(UnmanagedType.U1)] set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="LayoutMultiplicity"]/static' />
		uint LayoutMultiplicity {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="AutoMultiplicity"]/static' />
		bool AutoMultiplicity {[return : MarshalAs(UnmanagedType.U1)] get; [param : MarshalAs(UnmanagedType.U1)] set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="Columns"]/static' />
		uint Columns {get;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="Rows"]/static' />
		uint Rows {get;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="ActivePage"]/static' />
		uint ActivePage {get;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="VisiblePages"]/static' />
		uint VisiblePages {get;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="GetVisiblePage"]/static' />
		uint GetVisiblePage(uint uVisibleIndex);
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="GetPageRect"]/static' />
		void GetPageRect(uint uIndex, ref RectangleF rect);
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="GetPageMatrix"]/static' />
		[return : MarshalAs(UnmanagedType.U1)]
		bool GetPageMatrix(uint uPageIndex, ref sx_matrix m);
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="GetPageColumn"]/static' />
		uint GetPageColumn(uint uIndex) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="GetPageRow"]/static' />
		uint GetPageRow(uint uIndex) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="GetPage"]/static' />
		uint GetPage(uint uRow, uint uCol);
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="GetPageIndex"]/static' />
		uint GetPageIndex(uint uX, uint uY) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="CanvasToPage"]/static' />
		void CanvasToPage(uint uIndex, ref PointF ptCanvas, ref PointF ptPage);
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="PageToCanvas"]/static' />
		void PageToCanvas(uint uIndex, PointF ptPage, ref PointF ptCanvas);
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="Navigate"]/static' />
		void Navigate(object pObject) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="Navigate"]/static[@overload]' />
		void Navigate(uint uToPage,RectangleF rect, [MarshalAs(UnmanagedType.U1)]bool bEnsureVisible) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="Navigate"]/static[@overload]' />
		void Navigate(uint uToPage,double dX,double dY) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="Navigate"]/static[@overload]' />
		void Navigate(uint uToPage) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="History"]/static' />
		[return : MarshalAs(UnmanagedType.U1)]
		bool History([MarshalAs(UnmanagedType.U1)]bool back,[MarshalAs(UnmanagedType.U1)]bool bGo) ;

		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="ClearHistory"]/static' />
		void ClearHistory() ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="MarkingType"]/static' />
		marking_type MarkingType {get;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="MarkingRegion"]/static' />
		IRegion MarkingRegion {get;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="MarkedText"]/static' />
		string MarkedText {get;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="MarkedPage"]/static' />
		uint MarkedPage {get;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Method[@name="ResetMarking"]/static' />
		void ResetMarking(IRegion pMarkRegion, uint uPage) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="MarkedAnnot"]/static' />
		IAnnot MarkedAnnot {get; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="Thumbs"]/static' />
		IViewerThumbs Thumbs {get;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="Notes"]/static' />
		IDynNotes Notes {get;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="ZoomScale"]/static' />
		IZoomScale ZoomScale {get;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerCanvas"]/Property[@name="UndoStack"]/static' />
		IUndoStack UndoStack {get;}
	}

}
