/*
 * Allowance or charge entry: a Charge flag, sequence number, percent, basis amount and quantity,
 * actual amount, reason code and text, and category tax.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.EInvoice
{
	public interface IAllowanceCharge
	{
		bool Charge { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
		uint SeqNum { get; set; }
		double Percent { get; set; }
		/// <summary>
		/// Every getter here takes a bool c, marshaled as one byte.
		/// </summary>
		IAmount GetBasisAmount ( [MarshalAs ( UnmanagedType.U1 )] bool c );
		IQuantity GetBasisQuantity ( [MarshalAs ( UnmanagedType.U1 )] bool c );
		IAmount GetActualAmount ( [MarshalAs ( UnmanagedType.U1 )] bool c );
		allowance_code ReasonCode { get; set; }
		string Reason { get; set; }
		ITax GetCategoryTax ( [MarshalAs ( UnmanagedType.U1 )] bool c );
	}

}
