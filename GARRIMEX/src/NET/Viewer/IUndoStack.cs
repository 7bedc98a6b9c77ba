namespace GARRIMEX.NET.Viewer{
	using System;
	using GARRIMEX.NET.Graphics;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IUndoStack"]/*' />
	public interface IUndoStack {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IUndoStack"]/Property[@name="MaxLength"]/static' />
		uint MaxLength { get; set; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IUndoStack"]/Property[@name="UndoCount"]/static' />
		uint UndoCount { get; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IUndoStack"]/Property[@name="RedoCount"]/static' />
		uint RedoCount { get; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IUndoStack"]/Property[@name="Locked"]/static' />
		bool Locked { [return : MarshalAs(UnmanagedType.U1)] get; }
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IUndoStack"]/Method[@name="StartTransaction"]/static' />
		IUndoTransaction StartTransaction();
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IUndoStack"]/Method[@name="StartPDFTransaction"]/static' />
		IUndoTransaction StartPDFTransaction();
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IUndoStack"]/Method[@name="Undo"]/static' />
		void Undo([MarshalAs(UnmanagedType.U1)]bool bRedo) ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IUndoStack"]/Method[@name="Redo"]/static' />
		void Redo() ;
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IUndoStack"]/Method[@name="Clear"]/static' />
		void Clear() ;
	}

}
