/*
 * Advance payment with amount, time and indexed tax getters; each takes a bool c marshaled as one
 * byte.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.EInvoice
{
	public interface IAdvancePayment
	{
		IAmount GetAmount ( [MarshalAs ( UnmanagedType.U1 )] bool c );
		IDateTime GetTime ( [MarshalAs ( UnmanagedType.U1 )] bool c );
		ITax GetTax ( [MarshalAs ( UnmanagedType.U1 )] bool c, uint i );
	}

}
