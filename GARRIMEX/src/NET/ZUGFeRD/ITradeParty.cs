/*
 * Declares a party with an ID, name, contact and address, plus global IDs and tax registrations
 * fetched by uint index. Each accessor takes a create flag.
 */
using System.Runtime.InteropServices;
using GARRIMEX.NET;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ITradeParty : IElement
	{
		IIDElement GetID([MarshalAs(UnmanagedType.U1)] bool create);
		IGlobalID GetGlobalID(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);

		ITextElement GetName([MarshalAs(UnmanagedType.U1)] bool create);
		ITradeContact GetContact([MarshalAs(UnmanagedType.U1)] bool create);
		ITradeAddress GetAddress([MarshalAs(UnmanagedType.U1)] bool create);
		ITaxRegistration GetTaxRegistration(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
	}
}
