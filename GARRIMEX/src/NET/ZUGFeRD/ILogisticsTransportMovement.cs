/*
 * Declares a movement element with a transport mode code accessor and a shipment ID accessor.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ILogisticsTransportMovement : IElement
	{
		ITransportCode GetMode([MarshalAs(UnmanagedType.U1)] bool create);
		IShipmentID GetID([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
