/*
 * Address with both a uint Postcode and a string PostcodeStr, three lines, city, country, and
 * country parts by uint index.
 */
using GARRIMEX;

namespace GARRIMEX.NET.EInvoice
{
	public interface IAddress
	{
		uint Postcode { get; set; }
		string Line1 { get; set; }
		string Line2 { get; set; }
		string Line3 { get; set; }
		string City { get; set; }
		CountryCode2 Country { get; set; }
		string GetCountryPart ( uint i );
		void SetCountryPart ( string s, uint i );
		string PostcodeStr { get; set; }
	}

}
