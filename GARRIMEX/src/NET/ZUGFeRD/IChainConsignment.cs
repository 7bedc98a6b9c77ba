/*
 * Declares an element exposing transport movements by uint index, each lookup also taking a create
 * flag.
 */
using N = GARRIMEX.NET.ZUGFeRD;
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IChainConsignment : IElement
	{
		ILogisticsTransportMovement GetTransportMovement(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
	}
}
