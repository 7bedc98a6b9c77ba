namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.XHTML;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/*' />
	public interface IViewerThumbs {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Property[@name="MultiSelect"]/static' />
		bool MultiSelect {[return : MarshalAs(UnmanagedType.U1)] get; [param : MarshalAs(UnmanagedType.U1)] set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Property[@name="InteractiveSelect"]/static' />
		bool InteractiveSelect {[return : MarshalAs(UnmanagedType.U1)] get; [param : MarshalAs(UnmanagedType.U1)] set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Property[@name="SelBorderColor"]/static' />
		sx_color_i_rgb SelBorderColor {get; set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Property[@name="SelBorderThickness"]/static' />
		uint SelBorderThickness {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Property[@name="SelectedThumbs"]/static' />
		uint SelectedThumbs {get;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Method[@name="GetSelectedThumb"]/static' />
		uint GetSelectedThumb(uint uIndex);
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Method[@name="SetThumbState"]/static' />
		void SetThumbState(uint uPageIndex, [MarshalAs(UnmanagedType.U1)]bool bSt);
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Method[@name="UpdateThumbs"]/static' />
		void UpdateThumbs() ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Property[@name="PageLabelPlace"]/static' />
		label_place PageLabelPlace {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Property[@name="PageLabelFont"]/static' />
		string PageLabelFont {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Property[@name="PageLabelSize"]/static' />
		uint PageLabelSize {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Method[@name="GetPageLabelColor"]/static' />
		sx_color_i_rgb GetPageLabelColor([MarshalAs(UnmanagedType.U1)]bool back, [MarshalAs(UnmanagedType.U1)]bool sel) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Method[@name="SetPageLabelColor"]/static' />
		void SetPageLabelColor(sx_color_i_rgb c, [MarshalAs(UnmanagedType.U1)]bool back,[MarshalAs(UnmanagedType.U1)]bool sel);
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Method[@name="GetPageLabel"]/static' />
		string GetPageLabel(uint uThumb) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Method[@name="SetPageLabel"]/static' />
		void SetPageLabel(uint uThumb, string label) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Method[@name="GetThumbButton"]/static' />
		IThumbButton GetThumbButton(uint uThumb, uint uBut) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Method[@name="SetThumbButton"]/static' />
		void SetThumbButton(IThumbButton pTB, uint uThumb, uint uBut) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Property[@name="CtrlKey"]/static' />
		bool CtrlKey { [return : MarshalAs(UnmanagedType.U1)] get; [param : MarshalAs(UnmanagedType.U1)] set; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerThumbs"]/Property[@name="ShftKey"]/static' />
		bool ShftKey { [return : MarshalAs(UnmanagedType.U1)] get; [param : MarshalAs(UnmanagedType.U1)] set; }
	}

}
