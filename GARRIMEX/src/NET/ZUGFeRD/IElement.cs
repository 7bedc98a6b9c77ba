/*
 * Base of the element interfaces: a usability check returned as one byte, and Remove.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IElement
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsUsable();
		void Remove();
	}
}
