/*
 * Models a disposable folder tree node with a name, a description, a read-only ID, fields, and
 * modification and creation dates. Subfolders are walked with FirstSubFolder and NextSubFolder,
 * inserted before a sibling and moved under a new parent. Files are walked with FirstFile and
 * NextFile and added through AttachFile.
 */
using System;
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{

	public interface IPortfolioFolder : IDisposable
	{
		string Name { get; set; }
		string Description { get; set; }
		uint ID { get; }
		IFileFields Fields { get; }
		DateTime GetMDate();
		DateTime GetCDate();
		IPortfolioFolder Parent();
		IPortfolioFolder FirstSubFolder();
		IPortfolioFolder NextSubFolder(IPortfolioFolder pPrev);
		IPortfolioFolder InsertSubFolder(string sName, IPortfolioFolder pBeforeSubFolder);
		void RemoveSubFolder(IPortfolioFolder pItem, [MarshalAs(UnmanagedType.U1)] bool bRemoveNestedFiles);
		void Move(IPortfolioFolder pNewParent, IPortfolioFolder pBeforeChild);
		IPortfolioFile FirstFile();
		IPortfolioFile NextFile(IPortfolioFile pPrev);
		void AttachFile(IPortfolioFile pFile);
	}
}
