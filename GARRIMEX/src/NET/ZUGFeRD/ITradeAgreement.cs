/*
 * Declares the agreement block. Seller, buyer and end-user parties and delivery terms are single
 * elements, while buyer references, contracts, buyer orders, additional documents, customer orders
 * and gross and net product prices are fetched by uint index. Every accessor takes a create flag,
 * and the document lookups all return IReferencedDocument, so contracts and orders share one
 * shape.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ITradeAgreement : IElement
	{
		ITextElement GetBuyerReference(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		ITradeParty GetSellerParty([MarshalAs(UnmanagedType.U1)] bool create);
		ITradeParty GetBuyerParty([MarshalAs(UnmanagedType.U1)] bool create);
		ITradeParty GetEndUserParty([MarshalAs(UnmanagedType.U1)] bool create);
		ITradeDeliveryTerms GetDeliveryTerms([MarshalAs(UnmanagedType.U1)] bool create);
		IReferencedDocument GetContract(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		IReferencedDocument GetBuyerOrder(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		IReferencedDocument GetAdditionalDocument(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		ITradePrice GetGrossProductPrice(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		ITradePrice GetNetProductPrice(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		IReferencedDocument GetCustomerOrder(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
	}
}
