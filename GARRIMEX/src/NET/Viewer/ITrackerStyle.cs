namespace GARRIMEX.NET.Viewer{
	using System;
	using System.Drawing;
	using GARRIMEX.NET.Graphics;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/*' />
	public interface ITrackerStyle {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Property[@name="Style"]/static' />
		uint Style {get; set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Property[@name="MinSize"]/static' />
		SizeF MinSize {get; set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Method[@name="SetHandleStyle"]/static' />
		void SetHandleStyle(tracker_handle_style style) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Method[@name="SetHandleColor"]/static' />
		void SetHandleColor(sx_color_i_rgb color) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Method[@name="SetHandleSize"]/static' />
		void SetHandleSize(double size) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Method[@name="SetFrameWidth"]/static' />
		void SetFrameWidth(double width) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Method[@name="SetFrameStyle"]/static' />
		void SetFrameStyle(line_style st) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Method[@name="SetFrameColor"]/static' />
		void SetFrameColor(sx_color_i_rgb color) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Method[@name="SetFrameOpacity"]/static' />
		void SetFrameOpacity(byte op) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Method[@name="SetFillColor"]/static' />
		void SetFillColor(sx_color_i_rgb color) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Method[@name="SetFillOpacity"]/static' />
		void SetFillOpacity(byte op) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Method[@name="SetPrimaryStyle"]/static' />
		void SetPrimaryStyle(line_style st);
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Method[@name="SetPrimaryColor"]/static' />
		void SetPrimaryColor(sx_color_i_rgb color);
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Method[@name="SetPrimaryOpacity"]/static' />
		void SetPrimaryOpacity(byte op) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Method[@name="SetOrdinaryStyle"]/static' />
		void SetOrdinaryStyle(line_style st) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Method[@name="SetOrdinaryColor"]/static' />
		void SetOrdinaryColor(sx_color_i_rgb color);
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Method[@name="SetOrdinaryOpacity"]/static' />
		void SetOrdinaryOpacity(byte op) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="ITrackerStyle"]/Property[@name="EditorStyle"]/static' />
		IEditorTrackerStyle EditorStyle {get; }
	}

}
