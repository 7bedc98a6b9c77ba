/*
 * Declares the totals block with nine IAmount accessors, from line total to due payable, each
 * taking a create flag. Value and currency are then read or set on the returned IAmount.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IMonetarySummation : IElement
	{
		IAmount GetLineTotal([MarshalAs(UnmanagedType.U1)] bool create);
		IAmount GetChargeTotal([MarshalAs(UnmanagedType.U1)] bool create);
		IAmount GetAllowanceTotal([MarshalAs(UnmanagedType.U1)] bool create);
		IAmount GetTaxBasisTotal([MarshalAs(UnmanagedType.U1)] bool create);
		IAmount GetTaxTotal([MarshalAs(UnmanagedType.U1)] bool create);
		IAmount GetGrandTotal([MarshalAs(UnmanagedType.U1)] bool create);
		IAmount GetTotalPrepaid([MarshalAs(UnmanagedType.U1)] bool create);
		IAmount GetTotalAllowanceCharge([MarshalAs(UnmanagedType.U1)] bool create);
		IAmount GetDuePayable([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
