/*
 * Extends the ID element with a typed shipment_code Shipment, readable and writable.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IShipmentID : IIDElement
	{
		shipment_code Shipment
		{
			get;
			set;
		}
	}
}
