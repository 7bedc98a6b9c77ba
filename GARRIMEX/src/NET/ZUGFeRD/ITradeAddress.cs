/*
 * Declares an address with Country and Postcode as direct properties, while the city and the two
 * lines are text elements fetched with a create flag.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ITradeAddress : IElement
	{
		CountryCode2 Country
		{
			get;
			set;
		}
		string Postcode
		{
			get;
			set;
		}
		ITextElement GetCity([MarshalAs(UnmanagedType.U1)] bool create);
		ITextElement GetLineOne([MarshalAs(UnmanagedType.U1)] bool create);
		ITextElement GetLineTwo([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
