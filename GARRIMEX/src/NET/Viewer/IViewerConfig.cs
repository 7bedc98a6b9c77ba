namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/*' />
	public interface IViewerConfig {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="Mode"]/static' />
		viewer_mode Mode {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="TouchDevice"]/static' />
		bool TouchDevice {[return : MarshalAs(UnmanagedType.U1)] get; [param : MarshalAs(UnmanagedType.U1)] set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="MarkInputSource"]/static' />
		bool MarkInputSource {[return : MarshalAs(UnmanagedType.U1)] get; [param : MarshalAs(UnmanagedType.U1)] set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="KeyboardLayout"]/static' />
		vk_layout KeyboardLayout {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="DPI"]/static' />
		uint DPI {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="Blockiness"]/static' />
		Blockiness Blockiness {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="TextRender"]/static' />
		TextRender TextRender {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="TextAntialias"]/static' />
		TextAntialias TextAntialias {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="ImageInterpolation"]/static' />
		ImageInterpolation ImageInterpolation {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="DrawOptions"]/static' />
		uint DrawOptions {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="UseCache"]/static' />
		bool UseCache {[return : MarshalAs(UnmanagedType.U1)] get;[param : MarshalAs(UnmanagedType.U1)] set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="PageCacheSize"]/static' />
		uint PageCacheSize {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="PageCacheInvalidation"]/static' />
		uint PageCacheInvalidation {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="HistorySize"]/static' />
		uint HistorySize {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="VerticalCanvasPadding"]/static' />
		uint VerticalCanvasPadding {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="HorizontalCanvasPadding"]/static' />
		uint HorizontalCanvasPadding {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="CanvasColor"]/static' />
		sx_color_i_rgb CanvasColor {get; set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="MarkingColor"]/static' />
		sx_color_i_rgb MarkingColor {get; set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="PageSpacing"]/static' />
		uint PageSpacing {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="PageColor"]/static' />
		sx_color_i_rgb PageColor {get; set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="PageBorderColor"]/static' />
		sx_color_i_rgb PageBorderColor {get; set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="UniformTextColor"]/static' />
		sx_color_i_rgb UniformTextColor {get; set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="PageBorderThickness"]/static' />
		uint PageBorderThickness {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="LineScrollHeight"]/static' />
		uint LineScrollHeight {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="AllowLocalLinks"]/static' />
		bool AllowLocalLinks {[return : MarshalAs(UnmanagedType.U1)] get; [param : MarshalAs(UnmanagedType.U1)] set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="RelayDocEvents"]/static' />
		bool RelayDocEvents {[return : MarshalAs(UnmanagedType.U1)] get; [param : MarshalAs(UnmanagedType.U1)] set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="PDF"]/static' />
		IViewerConfigPDF PDF {get; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Property[@name="XPS"]/static' />
		IViewerConfigXPS XPS {get; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfig"]/Method[@name="Update"]/static' />
		void Update() ;
	}

}
