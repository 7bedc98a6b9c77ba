namespace GARRIMEX.NET.Viewer{
	using System;
	using System.Drawing;
	using GARRIMEX.NET.Graphics;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewableDocument"]/*' />
	public interface IViewableDocument : IDisposable {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewableDocument"]/Method[@name="GetUPI"]/static' />
		uint GetUPI() ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewableDocument"]/Method[@name="GetPageCount"]/static' />
		uint GetPageCount() ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewableDocument"]/Method[@name="GetPageSize"]/static' />
		void GetPageSize(uint uIndex, ref SizeF size) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewableDocument"]/Method[@name="DrawPage"]/static' />
		[return : MarshalAs(UnmanagedType.U1)]
		bool DrawPage(uint uIndex,IDrawingContext ctx,sx_matrix transform,uint flags) ;
	}

}
