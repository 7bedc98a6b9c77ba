namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.PDF;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigPDF"]/*' />
	public interface IViewerConfigPDF {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigPDF"]/Property[@name="AnnotsVisible"]/static' />
		uint AnnotsVisible {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigPDF"]/Property[@name="AnnotsSensitive"]/static' />
		uint AnnotsSensitive {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigPDF"]/Property[@name="AnnotsFocusable"]/static' />
		uint AnnotsFocusable {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigPDF"]/Property[@name="Popups"]/static' />
		viewer_popups Popups {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigPDF"]/Property[@name="PopupOpacity"]/static' />
		double PopupOpacity { get; set; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigPDF"]/Property[@name="PopupFontFace"]/static' />
		string PopupFontFace { get; set; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigPDF"]/Property[@name="PopupFontSize"]/static' />
		double PopupFontSize { get; set; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigPDF"]/Property[@name="PopupTextColor"]/static' />
		sx_color_i_rgb PopupTextColor { get; set; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigPDF"]/Property[@name="EnableFormFilling"]/static' />
		bool EnableFormFilling { [return : MarshalAs(UnmanagedType.U1)] get; [param : MarshalAs(UnmanagedType.U1)] set; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigPDF"]/Property[@name="FieldBackColor"]/static' />
		sx_color_i_rgb FieldBackColor { get; set; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigPDF"]/Property[@name="FieldFrameColor"]/static' />
		sx_color_i_rgb FieldFrameColor { get; set; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigPDF"]/Property[@name="FieldBackOpacity"]/static' />
		double FieldBackOpacity { get; set; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigPDF"]/Property[@name="FieldFrameThickness"]/static' />
		double FieldFrameThickness { get; set; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigPDF"]/Property[@name="AnnotsDynDraw"]/static' />
		uint AnnotsDynDraw { get; set; }
	}

}
