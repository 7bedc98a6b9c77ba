/*
 * Declares a registration element whose only accessor returns a tax ID.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ITaxRegistration : IElement
	{
		ITaxID GetID([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
