/*
 * Declares a numeric element that also carries a CurrCode3 currency, readable and writable.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IAmount : INumericElement
	{
		CurrCode3 currency
		{
			get;
			set;
		}
	}
}
