namespace GARRIMEX.NET.Viewer{
	using System;
	using System.Drawing;
	using GARRIMEX.NET.Graphics;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTracker"]/*' />
	public interface IToolTracker : IToolState {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTracker"]/Property[@name="Type"]/static' />
		tracker_type Type {get; set; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTracker"]/Property[@name="Width"]/static' />
		double Width {get; set; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTracker"]/Property[@name="BrushSize"]/static' />
		double BrushSize {get; set; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTracker"]/Method[@name="GetColor"]/static' />
		void GetColor(sx_color_i_rgb color) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTracker"]/Method[@name="SetColor"]/static' />
		void SetColor(sx_color_i_rgb color) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTracker"]/Method[@name="GetBeginPoint"]/static' />
		void GetBeginPoint(ref PointF pt) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTracker"]/Method[@name="GetEndPoint"]/static' />
		void GetEndPoint(ref PointF pt) ;
	}

}
