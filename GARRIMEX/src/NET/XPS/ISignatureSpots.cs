/*
 * Spots are walked with FirstSpot and then NextSpot on the previous spot. They are found, added or
 * removed by ID.
 */
namespace GARRIMEX.NET.XPS
{
	public interface ISignatureSpots
	{
		ISignatureSpot FirstSpot();
		ISignatureSpot NextSpot(ISignatureSpot pPrev);
		ISignatureSpot FindSpot(string ID);
		ISignatureSpot AddSpot(string ID);
		void RemoveSpot(string ID);
	}
}
