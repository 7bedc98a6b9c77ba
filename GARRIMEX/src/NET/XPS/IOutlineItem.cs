/*
 * One node of a document outline tree. It carries a title and either a local destination or a URI,
 * and it links to its parent and children. Children are walked with FirstChild and then NextChild,
 * given the previous child each time. InsertChild and Move place an item before a given sibling,
 * and Move can also change its parent.
 */
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XPS
{
    public interface IOutlineItem
    {
		string Title { get; set; }
		uint Page { get; }
		string NamedDest { get; }
		IDocument Target { get; }
		string URI { get; }

		[return: MarshalAs(UnmanagedType.U1)]
		bool IsLocal();
		void SetLocal(string sName, IDocument pTarget);
		void SetURI(string sURI);
		IOutlineItem Parent();
		IOutlineItem FirstChild();
		IOutlineItem NextChild(IOutlineItem pPrev);
		IOutlineItem InsertChild(string sTitle, IOutlineItem pBeforeChild);
		void RemoveChild(IOutlineItem pItem);
		void Move(IOutlineItem pNewParent, IOutlineItem pBeforeChild);
	}
}
