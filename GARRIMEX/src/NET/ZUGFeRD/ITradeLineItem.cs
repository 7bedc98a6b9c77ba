/*
 * Declares a line item grouping an associated line document, an agreement, a delivery, a
 * settlement and a product, each fetched as a single element with a create flag.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ITradeLineItem : IElement
	{
		ILineDocument GetAssociatedDocument([MarshalAs(UnmanagedType.U1)] bool create);
		ITradeAgreement GetAgreement([MarshalAs(UnmanagedType.U1)] bool create);
		ITradeDelivery GetDelivery([MarshalAs(UnmanagedType.U1)] bool create);

		ITradeSettlement GetSettlement([MarshalAs(UnmanagedType.U1)] bool create);
		ITradeProduct GetProduct([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
