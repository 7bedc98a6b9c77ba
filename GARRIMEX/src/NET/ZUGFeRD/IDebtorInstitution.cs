/*
 * Declares an institution element with name, BIC ID and BLZ ID accessors, each taking a create
 * flag marshalled as one byte.
 */
using N = GARRIMEX.NET.ZUGFeRD;
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IDebtorInstitution : IElement
	{
		ITextElement GetName([MarshalAs(UnmanagedType.U1)] bool create);
		IIDElement GetBICID([MarshalAs(UnmanagedType.U1)] bool create);
		IIDElement GetBLZID([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
