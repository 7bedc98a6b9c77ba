/*
 * Amount as a double paired with a CurrCode3 currency.
 */
using GARRIMEX;

namespace GARRIMEX.NET.EInvoice
{
	public interface IAmount
	{
		CurrCode3 Currency { get; set; }
		double Amount { get; set; }
	}

}
