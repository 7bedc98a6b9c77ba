/*
 * Declares a note with content text, subject code and content code accessors, each taking a create
 * flag.
 */
using N = GARRIMEX.NET.ZUGFeRD;
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface INote : IElement
	{
		ITextElement GetContent([MarshalAs(UnmanagedType.U1)] bool create);
		ISubjectCode GetSubjectCode([MarshalAs(UnmanagedType.U1)] bool create);
		IContentCode GetContentCode([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
