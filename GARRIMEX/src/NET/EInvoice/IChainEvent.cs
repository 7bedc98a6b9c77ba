/*
 * Exposes only a time getter taking a one-byte bool c.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.EInvoice
{
	public interface IChainEvent
	{
		IDateTime GetTime ( [MarshalAs ( UnmanagedType.U1 )] bool c );
	}

}
