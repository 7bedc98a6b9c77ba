/*
 * Reads and writes CountryCode2 values by uint index through get and set methods.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ITradeCountry : IElement
	{
		CountryCode2 GetCode(uint ind);
		void SetCode(CountryCode2 v, uint ind);
	}
}
