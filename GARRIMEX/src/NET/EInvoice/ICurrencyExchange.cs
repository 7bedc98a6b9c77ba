/*
 * Exchange between source and target CurrCode3 codes at a double Rate, with a time getter taking a
 * one-byte bool c.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.EInvoice
{
	public interface ICurrencyExchange
	{
		CurrCode3 Source { get; set; }
		CurrCode3 Target { get; set; }
		double Rate { get; set; }
		IDateTime GetTime ( [MarshalAs ( UnmanagedType.U1 )] bool c );
	}

}
