/*
 * Declares an element whose single accessor returns its ID element, given a create flag.
 */
using N = GARRIMEX.NET.ZUGFeRD;
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IAccountingAccount : IElement
	{
		IIDElement GetID([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
