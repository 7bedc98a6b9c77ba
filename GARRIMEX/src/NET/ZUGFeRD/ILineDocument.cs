/*
 * Declares a line-level element with a line ID and notes fetched by uint index.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ILineDocument : IElement
	{
		IIDElement GetLineID([MarshalAs(UnmanagedType.U1)] bool create);
		INote GetIncludedNote(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
	}
}
