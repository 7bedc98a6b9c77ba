/*
 * Extends IAnnot with an Opened flag marshalled as one byte and a read-only parent markup
 * annotation.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface IPopup : IAnnot
	{
		bool Opened { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		IMarkupAnnot Parent { get; }
	}
}
