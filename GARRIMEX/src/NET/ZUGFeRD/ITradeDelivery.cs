/*
 * Declares the delivery block. Billed and charge-free quantities are measured quantities and the
 * package quantity is a plain quantity. The ship-from, ship-to and ultimate ship-to parties and
 * the despatch advice and delivery note documents are single elements. Chain consignments,
 * delivery chain events and receiving advice documents are fetched by uint index, and every
 * accessor takes a create flag.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ITradeDelivery : IElement
	{
		IMeasuredQuantity GetBilledQuantity([MarshalAs(UnmanagedType.U1)] bool create);
		IMeasuredQuantity GetChargeFreeQuantity([MarshalAs(UnmanagedType.U1)] bool create);
		IQuantity GetPackageQuantity([MarshalAs(UnmanagedType.U1)] bool create);
		IChainConsignment GetChainConsignment(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);

		ITradeParty GetShipFromParty([MarshalAs(UnmanagedType.U1)] bool create);

		ITradeParty GetShipToParty([MarshalAs(UnmanagedType.U1)] bool create);

		ITradeParty GetUltimateShipToParty([MarshalAs(UnmanagedType.U1)] bool create);

		IChainEvent GetDeliveryChainEvent(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);

		IReferencedDocument GetDespatchAdviceDocument([MarshalAs(UnmanagedType.U1)] bool create);

		IReferencedDocument GetReceivingAdviceDocument(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);

		IReferencedDocument GetDeliveryNoteDocument([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
