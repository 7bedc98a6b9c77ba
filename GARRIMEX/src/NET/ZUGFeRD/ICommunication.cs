/*
 * Declares an element with a complete-number text accessor and a URI ID accessor, each taking a
 * create flag.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ICommunication : IElement
	{
		ITextElement GetCompleteNumber([MarshalAs(UnmanagedType.U1)] bool create);
		IIDElement GetURI([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
