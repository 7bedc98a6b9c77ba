/*
 * Declares an account element with IBAN ID and proprietary ID accessors, each taking a create
 * flag.
 */
using N = GARRIMEX.NET.ZUGFeRD;
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IDebtorAccount : IElement
	{
		IIDElement GetIBANID([MarshalAs(UnmanagedType.U1)] bool create);
		IIDElement GetProprietaryID([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
