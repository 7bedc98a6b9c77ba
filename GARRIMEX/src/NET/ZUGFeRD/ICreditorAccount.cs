/*
 * Declares an account element with name, IBAN ID and proprietary ID accessors, each taking a
 * create flag marshalled as one byte.
 */
using N = GARRIMEX.NET.ZUGFeRD;
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ICreditorAccount : IElement
	{
		ITextElement GetName([MarshalAs(UnmanagedType.U1)] bool create);
		IIDElement GetIBANID([MarshalAs(UnmanagedType.U1)] bool create);
		IIDElement GetProprietaryID([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
