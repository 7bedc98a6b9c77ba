/*
 * Extends a markup annotation with the annotation it replies to and a one-byte Grouped flag.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface IReply : IMarkupAnnot
	{
		IAnnot ReplyTo { get; }
		bool Grouped { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
	}
}
