/*
 * Declares a product with global, seller and buyer IDs, a name and a description as single
 * elements, and with characteristics, classifications, countries and referenced products fetched
 * by uint index. Unlike the referenced product, its global ID is a plain ID element, not an
 * indexed IGlobalID.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ITradeProduct : IElement
	{
		IIDElement GetGlobalID([MarshalAs(UnmanagedType.U1)] bool create);
		IIDElement GetSellerID([MarshalAs(UnmanagedType.U1)] bool create);
		IIDElement GetBuyerID([MarshalAs(UnmanagedType.U1)] bool create);

		ITextElement GetName([MarshalAs(UnmanagedType.U1)] bool create);
		ITextElement GetDescription([MarshalAs(UnmanagedType.U1)] bool create);
		IProductCharacteristic GetCharacteristic(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		IProductClassification GetClassification(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		ITradeCountry GetCountry(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		IReferencedProduct GetReferencedProduct(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
	}
}
