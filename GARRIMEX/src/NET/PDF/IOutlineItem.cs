/*
 * Models a disposable node in an outline tree. A node has a title, a named or direct destination,
 * and actions. FirstChild and NextChild walk its children in order, and children can be inserted
 * before a given sibling, removed, or moved under a new parent.
 */
using System;
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{

	public interface IOutlineItem : IDisposable
	{
		string Title { get; set; }
		string NamedDest { get; set; }
		IDest Dest { get; }
		IOutlineItem Parent();
		IOutlineItem FirstChild();
		IOutlineItem NextChild(IOutlineItem pPrev);
		IOutlineItem InsertChild(string sTitle, IOutlineItem pBeforeChild);
		void RemoveChild(IOutlineItem pItem);
		void Move(IOutlineItem pNewParent, IOutlineItem pBeforeChild);
		IDest ResetDest([MarshalAs(UnmanagedType.U1)] bool clear);
		IDest ResetDest();
		IPDFActions GetActions();
	}
}
