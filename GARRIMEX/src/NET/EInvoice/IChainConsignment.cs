/*
 * Exposes transport movements by uint index behind a one-byte bool c.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.EInvoice
{
	public interface IChainConsignment
	{
		ITransportMovement GetTransportMovement ( [MarshalAs ( UnmanagedType.U1 )] bool c, uint i );
	}

}
