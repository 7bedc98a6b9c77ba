namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IZoomScale"]/*' />
	public interface IZoomScale {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IZoomScale"]/Property[@name="Lowest"]/static' />
		double Lowest { get; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IZoomScale"]/Property[@name="Highest"]/static' />
		double Highest { get; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IZoomScale"]/Property[@name="Levels"]/static' />
		uint Levels { get; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IZoomScale"]/Method[@name="GetLevel"]/static' />
		double GetLevel(uint ind) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IZoomScale"]/Method[@name="AddLevel"]/static' />
		void AddLevel(double level) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IZoomScale"]/Method[@name="Reset"]/static' />
		void Reset(double lowest, double highest, double first_level);
	}

}
