namespace GARRIMEX.NET.Viewer{
	using System;
	using System.Drawing;
	using GARRIMEX.NET.Graphics;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextSelect"]/*' />
	public interface IToolTextSelect : IToolState {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextSelect"]/Property[@name="TouchStyle"]/static' />
		bool TouchStyle {[return : MarshalAs(UnmanagedType.U1)] get;[param : MarshalAs(UnmanagedType.U1)] set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextSelect"]/Property[@name="CaretOnly"]/static' />
		bool CaretOnly {[return : MarshalAs(UnmanagedType.U1)] get;[param : MarshalAs(UnmanagedType.U1)] set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextSelect"]/Property[@name="TextOptions"]/static' />
		uint TextOptions {get;set;}
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextSelect"]/Method[@name="GetToolPoint"]/static' />
		void GetToolPoint(ref PointF pt) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextSelect"]/Method[@name="GetText"]/static' />
		string GetText() ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextSelect"]/Method[@name="GetRegion"]/static' />
		IRegion GetRegion();
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextSelect"]/Method[@name="GetCharsRegion"]/static' />
		IRegion GetCharsRegion();
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IToolTextSelect"]/Method[@name="LeftSideCaret"]/static' />
		[return : MarshalAs(UnmanagedType.U1)]
		bool LeftSideCaret() ;
	}

}
