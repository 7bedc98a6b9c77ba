/*
 * Declares a referenced product with seller and buyer IDs, plus uint-indexed global IDs, names,
 * descriptions and unit quantities. Each accessor takes a create flag.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IReferencedProduct : IElement
	{
		IGlobalID GetGlobalID(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		IIDElement GetSellerID([MarshalAs(UnmanagedType.U1)] bool create);
		IIDElement GetBuyerID([MarshalAs(UnmanagedType.U1)] bool create);
		ITextElement GetName(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		ITextElement GetDescription(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		IMeasuredQuantity GetUnitQuantity(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
	}
}
