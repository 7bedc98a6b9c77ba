/*
 * Extends ILineAgreement with seller tax representative and seller order getters, each taking a
 * one-byte bool c.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.EInvoice
{
	public interface IAgreement : ILineAgreement
	{
		IParty GetSellerTaxRepresentative ( [MarshalAs ( UnmanagedType.U1 )] bool c );
		IRefDoc GetSellerOrder ( [MarshalAs ( UnmanagedType.U1 )] bool c );
	}

}
