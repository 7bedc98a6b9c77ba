/*
 * Declares a price with a charge amount, a measured quantity and allowance charges fetched by uint
 * index.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ITradePrice : IElement
	{
		IAmount GetCharge([MarshalAs(UnmanagedType.U1)] bool create);
		IMeasuredQuantity GetQuantity([MarshalAs(UnmanagedType.U1)] bool create);
		ITradeAllowanceCharge GetAllowanceCharge(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
	}
}
